/*
 * Sample class for attribute lookups: the type and Title have Description attributes, and Pages
 * has none.
 */
using System.ComponentModel;

[Description("A book")]
public class Book
{
    [Description("The book's title")]
    public string Title { get; set; }

    public int Pages { get; set; }
}

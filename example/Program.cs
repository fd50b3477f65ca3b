/*
 * Runs the helpers on a Book: it prints member names from two kinds of lambda, reads Description
 * from a property and from the type, and counts the books that differ by title and pages.
 */
using System;
using System.ComponentModel;
using System.Linq;
using PowerfulExtensions.Attributes;
using PowerfulExtensions.ClassMembers;
using PowerfulExtensions.Helpers;

var book = new Book { Title = "Dune", Pages = 412 };

Console.WriteLine(MemberHelper.GetName(() => book.Title));
Console.WriteLine(MemberHelper.GetName<Book>(x => x.Pages));
Console.WriteLine(AttributeHelper.GetAttribute<DescriptionAttribute>(() => book.Title).Description);
Console.WriteLine(AttributeHelper.GetAttribute<Book, DescriptionAttribute>().Description);

var books = new[] { book, new Book { Title = "Dune", Pages = 412 }, new Book { Title = "Emma", Pages = 412 } };
var comparer = new ByMembersEqualityComparer<Book>(x => x.Title, x => x.Pages);
// The first two books match on both title and pages, so Distinct keeps two of the three.
Console.WriteLine($"{books.Distinct(comparer).Count()} of {books.Length} books differ by title and pages");

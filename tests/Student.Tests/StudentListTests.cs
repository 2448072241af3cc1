/*
 * Checks StudentList two ways: Add, Remove and Clear change Collection in the expected order, and
 * a list written by Save to a temporary file and read back by Load into a fresh list gives the
 * same students in the same order.
 */
using System;
using System.IO;
using Xunit;

namespace Student.Tests
{
	public class StudentListTests
	{
		/// <summary>
		/// Shared by both tests as static readonly values; the name argument holds first name and
		/// surname joined by a comma.
		/// </summary>
		private static readonly Student<DateTime> first = new Student<DateTime>("Ivan,Petrov", 101, "Physics", new DateTime(2000, 1, 2));
		private static readonly Student<DateTime> second = new Student<DateTime>("Anna,Bell", 102, "Chemistry", new DateTime(2001, 3, 4));

		[Fact]
		public void AddRemoveClear_ChangeCollection()
		{
			StudentList list = new StudentList();
			list.Add(first);
			list.Add(second);
			Assert.Equal(new[] { first, second }, list.Collection);

			// Remove takes a position here: removing 0 drops the first student added and leaves
			// only second.
			list.Remove(0);
			Assert.Equal(new[] { second }, list.Collection);

			list.Clear();
			Assert.Empty(list.Collection);
		}

		[Fact]
		public void SaveThenLoad_BringsBackTheStudents()
		{
			// GetTempFileName creates an empty file with a unique name, and the finally block
			// deletes it even when an assertion fails.
			string file = Path.GetTempFileName();
			try
			{
				StudentList saved = new StudentList();
				saved.Add(first);
				saved.Add(second);
				saved.Save(file);

				StudentList loaded = new StudentList();
				loaded.Load(file);

				Assert.Equal(2, loaded.Collection.Count);
				// ToString includes name, surname, group, department and birth, so each comparison
				// checks that all five fields came back at that position.
				Assert.Equal(first.ToString(), loaded.Collection[0].ToString());
				Assert.Equal(second.ToString(), loaded.Collection[1].ToString());
				Assert.Equal("Chemistry", loaded.Collection[1].Department);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}

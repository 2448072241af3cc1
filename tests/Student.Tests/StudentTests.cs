/*
 * Tests Student<DateTime> through a Make helper that sets each birth date to 2 January of a given
 * year. The tests cover splitting a comma-joined name, the ToString layout, equality with its ==
 * and != operators, sorting by surname through IComparable and by birth through IComparer,
 * exceptions for arguments that are not students, and PropertyChanged raised by each setter once
 * the new value is stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xunit;

namespace Student.Tests
{
	public class StudentTests
	{
		/// <summary>
		/// Only the year varies, so two results have different birth dates exactly when their years
		/// differ.
		/// </summary>
		private static Student<DateTime> Make(string name, int group, string depart, int year)
		{
			return new Student<DateTime>(name, group, depart, new DateTime(year, 1, 2));
		}

		[Fact]
		public void Constructor_SplitsNameAndKeepsFields()
		{
			Student<DateTime> s = Make("Ivan,Petrov", 101, "Physics", 2000);

			Assert.Equal("Ivan", s.Name);
			Assert.Equal("Petrov", s.Surname);
			Assert.Equal(101, s.Group);
			Assert.Equal("Physics", s.Department);
			Assert.Equal(new DateTime(2000, 1, 2), s.Birth);
			// In this layout the group is in parentheses and two spaces follow each comma.
			Assert.Equal("Ivan Petrov (101),  Physics,  " + new DateTime(2000, 1, 2), s.ToString());

			Student<DateTime> noComma = Make("Ivan", 101, "Physics", 2000);
			Assert.Equal("Ivan", noComma.Name);
			// Without a comma the whole string becomes Name and Surname is empty, which leaves a
			// double space before the group in ToString.
			Assert.Equal("", noComma.Surname);
			Assert.Equal("Ivan  (101),  Physics,  " + new DateTime(2000, 1, 2), noComma.ToString());
		}

		[Fact]
		public void Equality_IgnoresDepartmentButNotBirthOrSurname()
		{
			Student<DateTime> a = Make("Ivan,Petrov", 101, "Physics", 2000);
			Student<DateTime> sameOtherDep = Make("Ivan,Petrov", 101, "Chemistry", 2000);
			Student<DateTime> otherBirth = Make("Ivan,Petrov", 101, "Physics", 2001);
			Student<DateTime> otherSurname = Make("Ivan,Sidorov", 101, "Physics", 2000);

			Assert.True(a.Equals(sameOtherDep));
			Assert.True(a == sameOtherDep);
			Assert.False(a != sameOtherDep);
			Assert.False(a.Equals(otherBirth));
			Assert.True(a != otherBirth);
			Assert.False(a == otherSurname);
			Assert.True(a != otherSurname);

			// A null on either side of == or != must not throw, and a plain string is never equal
			// to a student.
			Student<DateTime> none = null;
			Assert.False(a.Equals(null));
			Assert.False(a.Equals("Ivan Petrov"));
			Assert.False(a == none);
			Assert.True(none != a);
			Assert.True(none == null);
		}

		[Fact]
		public void Orders_ThrowForWhatIsNotAStudent()
		{
			Student<DateTime> a = Make("Ivan,Petrov", 101, "Physics", 2000);

			// Assert.Throws matches the exact type, so these calls must throw Exception itself and
			// not a subclass.
			Assert.Throws<Exception>(() => ((IComparable)a).CompareTo("Petrov"));
			Assert.Throws<Exception>(() => ((IComparer)a).Compare(a, "Petrov"));
		}

		[Fact]
		public void Sorting_BySurnameThroughIComparable_ByBirthThroughIComparer()
		{
			Student<DateTime> young = Make("Anna,Bell", 1, "Physics", 2003);
			Student<DateTime> old = Make("Oleg,Zorin", 1, "Physics", 1999);
			Student<DateTime> middle = Make("Pavel,Adams", 1, "Physics", 2001);
			object[] students = { young, old, middle };

			// With no comparer, Array.Sort uses each element's IComparable, which gives Adams,
			// Bell, Zorin by surname.
			Array.Sort(students);
			Assert.Equal(new[] { "Adams", "Bell", "Zorin" },
				students.Cast<Student<DateTime>>().Select(s => s.Surname));

			// A student instance is passed in as the IComparer, and here it orders the array by
			// birth year: 1999, 2001, 2003.
			Array.Sort(students, (IComparer)young);
			Assert.Equal(new[] { 1999, 2001, 2003 },
				students.Cast<Student<DateTime>>().Select(s => s.Birth.Year));
		}

		[Fact]
		public void Setters_RaisePropertyChangedAfterStoring()
		{
			Student<DateTime> s = Make("Ivan,Petrov", 101, "Physics", 2000);
			List<string> heard = new List<string>();
			((INotifyPropertyChanged)s).PropertyChanged += (sender, e) =>
				heard.Add(e.PropertyName + "=" + sender.GetType().GetProperty(e.PropertyName).GetValue(sender));

			s.Name = "Oleg";
			s.Surname = "Zorin";
			s.Group = 202;
			s.Department = "Chemistry";
			s.Birth = new DateTime(1999, 5, 6);

			Assert.Equal(new[] { "Name=Oleg", "Surname=Zorin", "Group=202", "Department=Chemistry",
				"Birth=" + new DateTime(1999, 5, 6) }, heard);

			// The setter must also work when no PropertyChanged handler is attached.
			Student<DateTime> alone = Make("Ivan,Petrov", 101, "Physics", 2000);
			alone.Group = 303;
			Assert.Equal(303, alone.Group);
		}
	}
}

/*
 * Holds one student's record and lets it be ordered in two ways: by surname through IComparable,
 * or by birth through IComparer, so any instance can serve as the comparer when sorting a list of
 * students. The birth type T only has to be IComparable. Equality and hashing look at the name,
 * surname, group and birth, but not the department. Each property setter raises PropertyChanged
 * through the public Handler delegate, which the explicit event accessors add to and remove from.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Student
{	  
	[Serializable]
	public class Student<T> : IComparable, IComparer, INotifyPropertyChanged where T:  IComparable
	{
		/// <summary>
		/// Name is element 0 and Surname element 1; "Ann,Lee,Jr" splits into three parts, and only
		/// the first two are read.
		/// </summary>
		private string[] names = new string[2];
		private int group;
		private string dep;
		private T birth;
		/// <summary>
		/// Keeps event subscribers out of serialized data.
		/// </summary>
		[NonSerialized]
		public PropertyChangedEventHandler Handler;
		public Student(string name, int group, string depart, T birth)
		{
			// Expects "first,last"; a name without a comma gets an empty surname.
			names = name.Split(',');
			if (names.Length < 2)
				names = new string[] { name, "" };
			this.group = group;
			this.birth = birth;
			dep=depart;
		}
		public int Group
		{
			get { return group;}
			set { group=value; NotifyPropertyChanged("Group");}
		}
		public T Birth
		{
			get { return birth; }
			set { birth=value; NotifyPropertyChanged("Birth");}
		}
		public string Name
		{
			get { return names[0]; }
			set { names[0]=value; NotifyPropertyChanged("Name");}
		}

		public string Surname
		{
			get { return names[1]; }
			set { names[1]=value; NotifyPropertyChanged("Surname");}
		}
		public string Department
		{
			get { return dep; }
			set { dep=value; NotifyPropertyChanged("Department");}
		}
		public override bool Equals(object obj)
		{
			// Null and any other type are not equal to a student.
			if (obj is Student<T>)
			{
				// Births are matched through T's CompareTo, not through Equals, so two births
				// count as equal whenever their ordering is equal.
				if (birth.CompareTo((obj as Student<T>).birth) != 0)
					return false;
				return names[0]==(obj as Student<T>).names[0] &&
					names[1]==(obj as Student<T>).names[1] && 
					 group==(obj as Student<T>).group ;
			}
			else
				return false;
		}

		public static bool operator == (Student<T> s1, Student<T> s2)
		{
			// Two nulls are equal; a null on the right alone reaches Equals, which returns false.
			if (ReferenceEquals(s1, null))
				return ReferenceEquals(s2, null);
			return s1.Equals(s2);
		}
		public static bool operator != (Student<T> s1, Student<T> s2)
		{
			if (ReferenceEquals(s1, null))
				return !ReferenceEquals(s2, null);
			return !s1.Equals(s2);
		}
		public override int GetHashCode()
		{
			// Hashes what Equals compares, so the department is left out.
			return (names[0] + "," + names[1] + "," + group + "," + birth).GetHashCode();
		}
		public override string ToString()
		{
			return names[0]+" "+names[1]+" ("+group+"),  "+dep+",  "+birth.ToString();
		}
		int IComparable.CompareTo(object obj)
		{
			if (obj is Student<T>)
			{					
				// Orders by surname alone with string.CompareTo, so "Lee" sorts before "Smith"
				// whatever the first names are.
				return names[1].CompareTo((obj as Student<T>).names[1]);
			}
			else 
				throw new Exception("Student CompareTo Exception");
		}
		int IComparer.Compare(object x, object y)
		{
			if (x is Student<T> && y is Student<T>)
			{	
				// Both arguments must be students, otherwise this throws; the instance that does
				// the comparing plays no part in the result.
				return (x as Student<T>).birth.CompareTo((y as Student<T>).birth);
			}
			else 
				throw new Exception("Compare exception");
		}
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add
			{
				Handler = (PropertyChangedEventHandler) Delegate.Combine(Handler, value);
			}
			remove
			{
				Handler = (PropertyChangedEventHandler) Delegate.Remove(Handler, value);

			}
		}
		private void NotifyPropertyChanged(string s)
		{
			Handler?.Invoke( this ,   new PropertyChangedEventArgs(s)); 
		}
	}
}

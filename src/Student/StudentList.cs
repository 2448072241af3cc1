/*
 * Keeps an observable list of students with DateTime births, which can be bound to a view, and
 * reads and writes it as XML with DataContractSerializer. Load swaps in a new collection instead
 * of refilling the old one, so callers must fetch Collection again after loading.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using System.Collections.ObjectModel;

namespace Student
{
	[Serializable]
	public class StudentList
	{
		private ObservableCollection<Student<DateTime>> list = new ObservableCollection<Student<DateTime>>();
		public ObservableCollection<Student<DateTime>> Collection
		{
			get { return list;}
		}
		public void Add(Student<DateTime> std)
		{
			list.Add(std);
		}
		public void Remove(int index)
		{
			// Throws ArgumentOutOfRangeException when the index is outside the list.
			list.RemoveAt(index);
		}
		public void Clear()
		{
			list.Clear();
		}
		public void Save(string filename)
		{
			DataContractSerializer formatter = new DataContractSerializer(typeof(ObservableCollection<Student<DateTime>>));
			// The file is created or overwritten; the stream is closed even if WriteObject throws.
			Stream stream = File.Create(filename);
			try
			{
				formatter.WriteObject(stream, list);
			}
			finally
			{
				stream.Close();
			}
		}
		public void Load(string filename)
		{
			DataContractSerializer formatter = new DataContractSerializer(typeof(ObservableCollection<Student<DateTime>>));
			Stream stream = File.Open(filename, FileMode.Open, FileAccess.Read);
			try
			{
				// If the read fails, the old list stays in place.
				list = (ObservableCollection<Student<DateTime>>) formatter.ReadObject(stream);
			}
			finally
			{
				stream.Close();
			}
		}
	}
}

using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Student;

namespace Laba3
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>

	public partial class Window1 : Window
	{
		/// <summary>
		/// Filter of the Open and Save dialogs.
		/// </summary>
		private const string xmlFilter = "XML files (*.xml)|*.xml";
		/// <summary>
		/// The students that the window shows and edits.
		/// </summary>
		private StudentList students = new StudentList();

		public Window1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets up the File menu, the labels, the department list and the sort choices, and shows
		/// the students in listBox1.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			MenuItem file = new MenuItem();
			file.Header = "File";
			file.Items.Add(NewMenuItem("New", menuNew_Click));
			file.Items.Add(NewMenuItem("Open...", menuOpen_Click));
			file.Items.Add(NewMenuItem("Save...", menuSave_Click));
			menu1.Items.Add(file);
			label1.Content = "Name";
			label2.Content = "Surname";
			label3.Content = "Group";
			label4.Content = "Birth";
			label5.Content = "Department";
			comboBox1.IsEditable = true;
			comboBox1.ItemsSource = new[] { "Mathematics", "Physics", "Chemistry", "History" };
			radioButton1.Content = "By surname";
			radioButton2.Content = "By birth date";
			listBox1.ItemsSource = students.Collection;
		}

		/// <summary>
		/// Makes a menu item with the given header and Click handler.
		/// </summary>
		private static MenuItem NewMenuItem(string header, RoutedEventHandler click)
		{
			MenuItem item = new MenuItem();
			item.Header = header;
			item.Click += click;
			return item;
		}

		private void menuNew_Click(object sender, RoutedEventArgs e)
		{
			students.Clear();
		}

		private void menuOpen_Click(object sender, RoutedEventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = xmlFilter;
			if (dialog.ShowDialog(this) == true)
			{
				students.Load(dialog.FileName);
				listBox1.ItemsSource = students.Collection;
				SortStudents();
			}
		}

		private void menuSave_Click(object sender, RoutedEventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = xmlFilter;
			if (dialog.ShowDialog(this) == true)
				students.Save(dialog.FileName);
		}

		private void cadd_Click(object sender, RoutedEventArgs e)
		{
			int group;
			DateTime birth;
			if (!int.TryParse(textBox3.Text, out group) || !DateTime.TryParse(textBox4.Text, out birth))
			{
				MessageBox.Show(this, "The group must be a whole number and the birth a date.", Title);
				return;
			}
			students.Add(new Student<DateTime>(textBox1.Text + "," + textBox2.Text, group, comboBox1.Text, birth));
			SortStudents();
		}

		private void cremove_Click(object sender, RoutedEventArgs e)
		{
			if (listBox1.SelectedIndex >= 0)
				students.Remove(listBox1.SelectedIndex);
		}

		private void radioButton_Checked(object sender, RoutedEventArgs e)
		{
			SortStudents();
		}

		/// <summary>
		/// Sorts the Collection itself in the checked order, so that listBox1's indexes stay
		/// those of the StudentList: by surname, or by birth date with a Student as the IComparer.
		/// </summary>
		private void SortStudents()
		{
			if (radioButton1.IsChecked == true)
				ArrayList.Adapter(students.Collection).Sort();
			else if (radioButton2.IsChecked == true && students.Collection.Count > 0)
				ArrayList.Adapter(students.Collection).Sort(students.Collection[0]);
		}

		private void button1_Click(object sender, RoutedEventArgs e)
		{			
		}

		private void listBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!(listBox1.SelectedItem is Student<DateTime> student))
				return;
			textBox1.Text = student.Name;
			textBox2.Text = student.Surname;
			textBox3.Text = student.Group.ToString();
			textBox4.Text = student.Birth.ToShortDateString();
			comboBox1.Text = student.Department;
		}
		
	}
}

/*
 * Orders s11Person objects by one property chosen by name, for sorts that take a non-generic
 * IComparer, in the direction given by a Windows Forms SortOrder. The constructor resolves the
 * property once by reflection, and Compare reads it from both objects and compares according to
 * its type.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace s11Editor.PersonEditor
{
	public class PersonComparer: IComparer
	{
		private PropertyInfo _info;
		private SortOrder _order;

		/// <summary>
		/// Any SortOrder other than Ascending, including None, sorts descending.
		/// </summary>
		public PersonComparer(string property, SortOrder order)
		{
			Type type = typeof(s11Person);
			_info = type.GetProperty(property);
			_order = order;
		}

		public Int32 Compare(Object o1, Object o2)
		{
			s11Person item1 = (s11Person)o1;
			s11Person item2 = (s11Person)o2;

			// A person lacking a first or last name counts as empty and sorts after every
			// non-empty one in both directions; two empty persons compare equal.
			Boolean empty1 = false;
			Boolean empty2 = false;
			if (item1.FirstName == "" || item1.LastName == "")
				empty1 = true;
			if (item2.FirstName == "" || item2.LastName == "")
				empty2 = true;

			if (empty1 && !empty2)
				return 1;
			if (!empty1 && empty2)
				return -1;
			if (empty1 && empty2)
				return 0;

			if (_info.PropertyType == typeof(System.String))
			{
				String value1 = (String)_info.GetValue(o1, null);
				String value2 = (String)_info.GetValue(o2, null);

				if (_order == SortOrder.Ascending)
					return String.Compare(value1, value2);
				else
					return String.Compare(value2, value1);
			}
			else if (_info.PropertyType == typeof(System.Boolean))
			{
				Boolean value1 = (Boolean)_info.GetValue(o1, null);
				Boolean value2 = (Boolean)_info.GetValue(o2, null);

				if (_order == SortOrder.Ascending)
					return value1.CompareTo(value2);
				else
					return value2.CompareTo(value1);
			}
			else if (_info.PropertyType == typeof(System.Int32))
			{
				Int32 value1 = (Int32)_info.GetValue(o1, null);
				Int32 value2 = (Int32)_info.GetValue(o2, null);

				// The sign of the difference gives the order: values 3 and 7 in ascending order
				// return -4.
				if (_order == SortOrder.Ascending)
					return value1 - value2;
				else
					return value2 - value1;
			}
			else if (_info.PropertyType == typeof(System.Int16))
			{
				Int16 value1 = (Int16)_info.GetValue(o1, null);
				Int16 value2 = (Int16)_info.GetValue(o2, null);

				if (_order == SortOrder.Ascending)
					return value1 - value2;
				else
					return value2 - value1;
			}
			else if (_info.PropertyType == typeof(System.UInt16))
			{
				UInt16 value1 = (UInt16)_info.GetValue(o1, null);
				UInt16 value2 = (UInt16)_info.GetValue(o2, null);

				if (_order == SortOrder.Ascending)
					return value1 - value2;
				else
					return value2 - value1;
			}

			// Properties of any other type leave non-empty pairs equal.
			return 0;
		}
	}
}

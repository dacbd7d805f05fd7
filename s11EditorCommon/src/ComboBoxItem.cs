/*
 * Pairs a numeric ID with a display name, so a combo box lists the name while the code reads back
 * the ID of the chosen item.
 */
namespace s11Editor.Common
{
	/// <summary>
	/// Comboboxé ÇÕóêØí è’Ç∑ÇÈÉNÉâÉXÇÃãêÇÈÅB
	/// </summary>
	public class ComboBoxItem
	{
		private int		_id;
		private string	_name;

		public ComboBoxItem(int id, string name)
		{
			_id		= id;
			_name	= name;
		}

		#region äOïîÇ©ÇÁÇÃÉAÉNÉZÉXÇ…égÇÌÇÍÇÈÇ‡ÇÃ
		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		#endregion

		#region äOïîÇ©ÇÁÇÃÉAÉNÉZÉXÇ…égÇÌÇÍÇÈÇ‡ÇÃÅ@Override
		/// <summary>
		/// A combo box displays each item's ToString text, so the list shows only the name.
		/// </summary>
		public override string ToString()
		{
			return _name;
		}
		#endregion
	}
}

namespace CaldaZa
{
	/// <summary>
	/// cDataViewColumn is a class that allows specifying a column name and
	/// its other properties to be shown on the display using GridView objects
	/// </summary>
	public class CDataViewColumn
	{
		private string _dataMember;
		private int _left;
		private float _fontSize;
		private string _dateFormat;

		/// <summary>
		/// Defaults are no data member, left 0, font size 20 and no date format.
		/// </summary>
		public CDataViewColumn()
		{
			_dataMember = "";
			_left = 0;
			_fontSize = 20;
			_dateFormat = "";
		}

		/// <summary>
		/// Passes an empty date format.
		/// </summary>
		public CDataViewColumn(string DataMember, int Left, float FontSize)
			: this(DataMember, Left, FontSize, "")
		{
		}

		public CDataViewColumn(string DataMember, int Left, float FontSize, string DateFormat)
		{
			_dataMember = DataMember;
			_left = Left;
			_fontSize = FontSize;
			_dateFormat = DateFormat;
		}
		
		public string DataMember
		{
			get { return _dataMember; }
			set { _dataMember = value; }
		}

		public int Left
		{
			get { return _left; }
			set { _left = value; }
		}

		public float FontSize
		{
			get { return _fontSize; }
			set { _fontSize = value; }
		}

		public string DateFormat
		{
			get { return _dateFormat; }
			set { _dateFormat = value; }
		}
	}
}

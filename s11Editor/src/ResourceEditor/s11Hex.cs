/*
 * Reads a grid of fixed-size map cell records from a resource file. The path-based LoadHexInfo
 * opens the file read-only and shows any exception in a message box. It hands the stream to the
 * overload, which skips 8 bytes and turns each 11-byte record into an s11Hex.
 */
using System;


namespace s11Editor.ResourceEditor
{
	public class s11HexResource : s11Resource
	{
		private s11Hex[,]	_hex;
		public s11HexResource(string filepath,int rid,uint start,uint length) 
			:base(filepath,rid,ResourceType.SHEX,start,length)
		{
			// The loader fills all 200 by 200 cells, which is 40,000 records or 440,000 bytes.
			_hex = new s11Hex[200,200];
		}
		
		public bool LoadHexInfo()
		{
			if( _filepath!="")
			{
				System.IO.FileInfo _fileinfo=new System.IO.FileInfo(_filepath);
				if(_fileinfo.Exists)
				{
					System.IO.FileStream fs = new System.IO.FileStream(_filepath,System.IO.FileMode.Open,System.IO.FileAccess.Read,System.IO.FileShare.Read);
					try
					{
						if(this.LoadHexInfo(fs))
						{
							fs.Close();
							return true;
						}
					}
					catch(Exception e)
					{
						System.Windows.Forms.MessageBox.Show(e.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						fs.Close();
					}
				}
			}
			return false;
		}

		public bool LoadHexInfo(System.IO.FileStream fs)
		{
			// Records follow in row order with i outermost, so cell (i,j) starts at
			// _start+8+(i*200+j)*11.
			fs.Position = _start+8;
			for(int i=0 ; i<200 ;i++){
				for(int j=0 ; j<200 ; j++)
				{
					byte[] temp = new byte[11];
					fs.Read(temp,0,temp.Length);

					_hex[i,j]= new s11Hex(temp);
				}
			}
			return true;
		}



	}

	public class s11Hex
	{
		private HexType	_type;
		private byte		_location;
		private byte		_installation;

		private bool	_development;
		private bool	_building;

		private byte		_b2;
		private byte		_b4;
		private byte		_b6;

		private byte		_b8;
		private byte		_b9;
		private byte		_b10;

		public s11Hex(byte[] data)
		{
			// Byte 0 maps straight to a HexType value, and bytes 5 and 7 become true when nonzero.
			_type=(HexType)Convert.ToInt32(data[0]);
			_location=data[1];
			_b2=data[2];
			_installation=data[3];
			_b4=data[4];

			_development=Convert.ToBoolean(data[5]);
			_b6=data[6];

			_building=Convert.ToBoolean(data[7]);
			_b8=data[8];
			_b9=data[9];
			_b10=data[10];
		}

		public HexType Type
		{
			get{return _type;}
			set{_type=value;}
		}
		public int Location
		{
			get{return Convert.ToInt32(_location);}
			// Values outside 0 to 41 are dropped silently, and the stored byte stays as it was.
			set{if(0<=value && value<=41){_location=Convert.ToByte(value);}}
		}

	}
}

/*
 * Moves one image held at an offset in a resource file between raw file bytes and a Bitmap.
 * GetImage reads unpadded pixel rows after an optional 8-byte header, plus a 1024-byte palette for
 * 8-bit images, and Save writes them back in the same layout. The _change flag marks an edited
 * image: the property setters and ReplaceImage set it, LoadImage and ClearImage leave such an
 * image in place, and SaveHeader and Save write only while it is set. Save then clears the flag,
 * so SaveHeader has to run first. Static helpers scale thumbnails, change bit depth and copy rows.
 */
using System;
using System.Drawing;


namespace s11Editor.ResourceEditor
{
	public class s11Image
	{
		private uint							_start;
		private uint							_length;
		private int							_colorBit;
		private bool							_palette;
		private System.Drawing.Bitmap			_image;
		/// <summary>
		/// Set by the StartAddress, Length and Image setters and by ReplaceImage when a value
		/// actually changes; only Save clears it.
		/// </summary>
		private	bool							_change;
		private System.Drawing.Size				_size = new System.Drawing.Size(0,0);
		private bool							_header=true;


		public s11Image(uint start,uint length,System.Drawing.Size size,int colorBit,bool palette,bool header)
		{
			_start  = start;
			_length = length;
			_size   = size;
			_colorBit = colorBit;

			_palette = palette;
			_header  = header;
		}

		public uint StartAddress
		{
			get{ return _start  ;}
			set{ 
				if( _start!=value ){
					_start   = value;
					_change  = true;
				}
			}
		}
		public uint Length
		{
			get{ return _length ;}
			set{ 
				if( _length!=value ){
					_length  = value;
					_change  = true;
				}
			}
		}

		public Size Size
		{
			get{ return _size; }
		}

		public int ColorBit
		{
			get{ return _colorBit; }
		}

		public bool Palette
		{
			get{ return _palette; }
		}

		public Bitmap Image
		{
			get{
				return _image;
			}
			set{
				if(_image!=value)
				{
					_image  = value;
					_change = true;
				}
			}
		}

		public bool IsChange
		{
			get{return _change;}
		}
	
		public static	System.Drawing.Bitmap	GetThumbnail(System.Drawing.Bitmap image,System.Drawing.Size thumbnailSize)
		{
			// Only an image larger than the target in either dimension is scaled; a smaller one is
			// copied at its own size.
			if( (image.Width>thumbnailSize.Width) || (image.Height>thumbnailSize.Height) )
			{
				System.Drawing.Size		drawSize=new System.Drawing.Size(0,0);;

				// The longer side is fitted to the target and the other is scaled in proportion
				// with integer division, so a 400 by 300 image fitted into 100 by 100 becomes 100
				// by 75.
				if(image.Width>image.Height)
				{
					drawSize.Height = image.Height*thumbnailSize.Width/image.Width;
					drawSize.Width  = thumbnailSize.Width;
				}
				else
				{
					drawSize.Width  = image.Width*thumbnailSize.Height/image.Height;
					drawSize.Height = thumbnailSize.Height;
				}

				return new System.Drawing.Bitmap(image,drawSize);
			}
			else
			{
				return new System.Drawing.Bitmap(image);
			}
		}

		public static System.Drawing.Bitmap ChangeColorBit(Bitmap image,System.Drawing.Imaging.PixelFormat format)
		{
			int		iiBit=System.Drawing.Image.GetPixelFormatSize(image.PixelFormat);
			int		oiBit=System.Drawing.Image.GetPixelFormatSize(format);

			// Only 8, 24 or 32-bit sources converted to 24 or 32 bits produce a new Bitmap. Equal
			// depths and every other pair return the same instance that was passed in, not a copy.
			switch(iiBit)
			{
				case 8:
				case 24:
				case 32:
					switch(oiBit)
					{
						case 24:
						case 32:
							if(oiBit==iiBit)
							{
								return image;
							}
							else
							{
								int							allpix=image.Width*image.Height;
								// Both buffers hold rows without padding, so a 10 by 10 image
								// needs 300 bytes at 24 bits and 400 at 32.
								byte[]						imagedata=new byte[allpix*iiBit/8];
								byte[]						newdata=new byte[allpix*oiBit/8];

								System.Drawing.Bitmap			newimage=null;
	
								try{
									System.Drawing.Imaging.BitmapData	map=image.LockBits(new System.Drawing.Rectangle(0,0,image.Width,image.Height),System.Drawing.Imaging.ImageLockMode.ReadOnly,image.PixelFormat);

									s11Image.CopyRows(imagedata,map,false);
									image.UnlockBits(map);

									if( (iiBit==24) && (oiBit==32) )
									{
										// Locked pixel bytes run B, G, R, then A for 32 bits;
										// widening copies the colour bytes and adds an opaque
										// alpha of 255.
										for(int j=0 ; j<allpix ; j++)
										{
											newdata[j*4  ]=imagedata[j*3  ];
											newdata[j*4+1]=imagedata[j*3+1];
											newdata[j*4+2]=imagedata[j*3+2];
											newdata[j*4+3]=255;
										}
									}
									else if( (iiBit==8) && (oiBit==32) )
									{
										// Each 8-bit value is an index into the palette, and its
										// colour is written in the bitmap's B, G, R byte order.
										System.Drawing.Color[] pallete=image.Palette.Entries;
										for(int j=0 ; j<allpix ; j++)
										{
											newdata[j*4  ]=pallete[imagedata[j]].B;
											newdata[j*4+1]=pallete[imagedata[j]].G;
											newdata[j*4+2]=pallete[imagedata[j]].R;
											newdata[j*4+3]=255;
										}
									}
									else if( (iiBit==32) && (oiBit==24) )
									{
										// Narrowing to 24 bits keeps the three colour bytes and
										// drops alpha.
										for(int j=0 ; j<allpix ; j++)
										{
											newdata[j*3  ]=imagedata[j*4  ];
											newdata[j*3+1]=imagedata[j*4+1];
											newdata[j*3+2]=imagedata[j*4+2];
										}
									}
									else if( (iiBit==8) && (oiBit==24) )
									{
										System.Drawing.Color[] pallete=image.Palette.Entries;
										for(int j=0 ; j<allpix ; j++)
										{
											newdata[j*3  ]=pallete[imagedata[j]].B;
											newdata[j*3+1]=pallete[imagedata[j]].G;
											newdata[j*3+2]=pallete[imagedata[j]].R;
										}
									}
									else
									{
										return image;
									}

									newimage = new System.Drawing.Bitmap(image.Width,image.Height,format);
									System.Drawing.Imaging.BitmapData map1=newimage.LockBits(new System.Drawing.Rectangle(0,0,newimage.Width,newimage.Height),System.Drawing.Imaging.ImageLockMode.WriteOnly,newimage.PixelFormat);
									s11Image.CopyRows(newdata,map1,true);
									newimage.UnlockBits(map1);
								}
								catch(Exception e)
								{
									// The error is shown in a message box and null is returned, so
									// callers must be ready for null here.
									System.Windows.Forms.MessageBox.Show(e.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
									return null;
								}

								return newimage;
							}
						default:
							return image;
							// not support
					}

				default:
					return image;
					// not support
			}
		}

		/// <summary>
		/// Copies pixel rows between data stored without row padding and a locked bitmap, whose
		/// rows start Stride bytes apart: 5 pixels at 24 bits are 15 bytes of data and 16 of bitmap.
		/// </summary>
		public static void CopyRows(byte[] data,System.Drawing.Imaging.BitmapData map,bool toBitmap)
		{
			// Gives the bytes per row: for data of 60 bytes and a height of 4, each row is 15
			// bytes.
			int row = data.Length/map.Height;
			for(int y=0 ; y<map.Height ; y++)
			{
				// Each bitmap row begins Stride bytes after the previous one, so only the first
				// row bytes of each line are copied and the padding is left alone.
				System.IntPtr line = new System.IntPtr(map.Scan0.ToInt64()+(long)y*map.Stride);
				if(toBitmap)
				{
					System.Runtime.InteropServices.Marshal.Copy(data,y*row,line,row);
				}
				else
				{
					System.Runtime.InteropServices.Marshal.Copy(line,data,y*row,row);
				}
			}
		}

		public static System.Drawing.Imaging.PixelFormat GetPixelFormat(int colorBit)
		{
			switch(colorBit)
			{
				case 8:			return System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
				case 24:		return System.Drawing.Imaging.PixelFormat.Format24bppRgb;
				case 32:		return System.Drawing.Imaging.PixelFormat.Format32bppArgb;
				// GetImage returns null when it gets Undefined back.
				default:		return System.Drawing.Imaging.PixelFormat.Undefined;
			}
		}


		public void LoadImage(System.IO.FileStream fs)
		{
			// An edited image that is already loaded is kept, so reloading cannot discard the
			// edits.
			if( (_image==null)||(!_change) ){
				_image = this.GetImage(fs);
			}
		}

		public System.Drawing.Bitmap GetImage(System.IO.FileStream fs)
		{
			fs.Position = _start;

			if(_header)
			{
				fs.Position+=8;
			}

			System.Drawing.Imaging.PixelFormat format = s11Image.GetPixelFormat(_colorBit);
			// Rows are unpadded, so a 64 by 32 image at 8 bits takes 2048 bytes.
			uint				img_length = (uint)(_size.Width*_size.Height*_colorBit/8);

			if(format==System.Drawing.Imaging.PixelFormat.Undefined)
			{
				return null;
			}

			byte[] temp = new byte[img_length];
			fs.Read(temp,0,temp.Length);

			System.Drawing.Bitmap	image = new System.Drawing.Bitmap(_size.Width,_size.Height,format);
			System.Drawing.Imaging.BitmapData map  = image.LockBits(new System.Drawing.Rectangle(0,0,_size.Width,_size.Height),System.Drawing.Imaging.ImageLockMode.WriteOnly,format);
							
			s11Image.CopyRows(temp,map,true);
			image.UnlockBits(map);
			
			// In 8-bit images, 256 palette entries of 4 bytes follow the pixels, stored R, G, B,
			// A. FromArgb takes alpha first, so the entry bytes are read in the order 3, 0, 1, 2.
			if( _colorBit==8 )
			{
				temp = new byte[1024];
				fs.Read(temp,0,temp.Length);

				System.Drawing.Imaging.ColorPalette pallet = image.Palette;
				for(int i=0 ; i<256 ; i++)
				{
					pallet.Entries[i] = System.Drawing.Color.FromArgb(temp[i*4+3],temp[i*4],temp[i*4+1],temp[i*4+2]);
				}
				// Changes to the palette object take effect only once it is assigned back to the
				// bitmap.
				image.Palette = pallet;
			}
			return image;
		}
		public System.Drawing.Bitmap	GetThumbnail(System.IO.FileStream fs,System.Drawing.Size thumbnailSize)
		{
			// The full-size image is only the thumbnail's source; an unsupported depth gives none.
			using(Bitmap image = GetImage(fs))
			{
				return image==null ? null : s11Image.GetThumbnail(image,thumbnailSize);
			}
		}


		public bool ReplaceImage(System.Drawing.Bitmap image)
		{
			// A replacement is accepted only if its width, height and bits per pixel all match;
			// otherwise nothing changes and false is returned.
			if( (_size.Width==image.Width) 
				&& (_size.Height==image.Height)
				&& (_colorBit==System.Drawing.Image.GetPixelFormatSize(image.PixelFormat)) )
			{
				_image = image;
				_change= true;
				return true;
			}
			else
			{
				return false;
			}
		}

		
		public void SaveImage(string filename)
		{
			if(_image!=null)
			{
				System.Drawing.Imaging.ImageFormat format=System.Drawing.Imaging.ImageFormat.Bmp;
				string 							   fileex=".bmp";
				// 32-bit images are saved as PNG and other depths as BMP; the matching extension
				// is appended to filename.
				switch(_colorBit)
				{
					case 8:
					case 24:
						format = System.Drawing.Imaging.ImageFormat.Bmp;
						fileex= ".bmp";
						break;
					case 32:
						format = System.Drawing.Imaging.ImageFormat.Png;
						fileex = ".png";
						break;
				}
				Image.Save(filename+fileex,format);
			}
		}

		public void ClearImage()
		{
			// Only an unedited image is released, and an edited one is kept until it has been
			// written.
			if(!_change && _image!=null)
			{
				_image.Dispose();
				_image =null;
			}
		}

		public void SaveHeader(System.IO.FileStream fs,int mag)
		{
			// Writes only for an edited, loaded image that has a header.
			if( _change && (_image!=null) && (_header) )
			{
				fs.Position = _start;
				byte[]				temp=new byte[8];

				int					w;
				// Width and height are stored little-endian in two bytes each, so a width of 300
				// gives 44 then 1.
				temp[1]=(byte)Math.DivRem(_size.Width,256,out w);
				temp[0]=(byte)w;

				temp[3]=(byte)Math.DivRem(_size.Height,256,out w);
				temp[2]=(byte)w;

				temp[4]=(byte)_colorBit;
				
				if(_palette==true)
				{
					temp[5]=1;
				}
				else
				{
					temp[5]=0;
				}

				// The mag argument is written one less, so 1 is stored as 0.
				mag--;
				temp[6]=(byte)mag;

				temp[7]=0;

				fs.Write(temp,0,temp.Length);

			}
		}
		public void Save(System.IO.FileStream fs)
		{
			if( _change && (_image!=null) )
			{
				fs.Position = _start;
				if(_header)
				{
					fs.Position+=8;
				}

				// Pixels go back to the same offset GetImage reads from, in the same unpadded row
				// layout.
				byte[] imagedata = new byte[_size.Width*_size.Height*_colorBit/8];
				System.Drawing.Imaging.BitmapData map = _image.LockBits(new System.Drawing.Rectangle(0,0,_size.Width,_size.Height),System.Drawing.Imaging.ImageLockMode.ReadOnly,_image.PixelFormat);

				s11Image.CopyRows(imagedata,map,false);
				_image.UnlockBits(map);

				fs.Write(imagedata,0,imagedata.Length);

				if(_colorBit==8)
				{
					byte[] palette = new byte[1024];
					System.Drawing.Imaging.ColorPalette pelate = _image.Palette;
					for(int i=0 ; i<256 ; i++)
					{
						// Entries are written R, G, B, A, which is the order GetImage reads them
						// in.
						palette[i*4  ] = pelate.Entries[i].R;
						palette[i*4+1] = pelate.Entries[i].G;
						palette[i*4+2] = pelate.Entries[i].B;
						palette[i*4+3] = pelate.Entries[i].A;
					}
					fs.Write(palette,0,palette.Length);
				}
				_change = false;
			}
		}

	}
}

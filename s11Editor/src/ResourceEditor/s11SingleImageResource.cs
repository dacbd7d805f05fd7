/*
 * Handles a single WFTX image resource. When the length is not zero, the file constructor reads
 * width, height, bit depth and palette flag 16 bytes past the start. GetImage(fs) rereads that
 * 8-byte block, then the unpadded pixels and, for 8 bits, the palette. Setting Image, directly or
 * through ReplaceImage, records the new depth, size and length and marks the resource changed.
 * SaveWithHeader writes a 24-byte header and then calls Save for the pixels and palette, while the
 * load, get and clear calls keep a changed image in memory instead of rereading the file.
 */
using System;

namespace s11Editor.ResourceEditor
{
	public class s11SingleImageResource : s11Resource
	{
		private System.Drawing.Bitmap _image;
		private int _colorBit;
		private bool _palette=false;
		private System.Drawing.Size _size = new System.Drawing.Size(0,0);

		/// <summary>
		/// With no file and a length of 0, LoadImage returns true and GetImage returns null without
		/// reading anything.
		/// </summary>
		public s11SingleImageResource()
			:base("",0,ResourceType.WFTX,0,0)
		{
		}

		public s11SingleImageResource(string filepath,int rid,uint start,uint length,System.IO.FileStream fs) 
			:base(filepath,rid,ResourceType.WFTX,start,length)
		{
			if(length>0)
			{
				byte[] temp;
				int a;

				fs.Position = start+16;
				
				temp = new byte[6];
				fs.Read(temp,0,temp.Length);

				// Both dimensions are little-endian 16-bit values, so bytes 44 and 1 give 300.
				_size.Width  = temp[0]+temp[1]*256;
				_size.Height = temp[2]+temp[3]*256;
				_colorBit    = temp[4];
				a            = temp[5];
				if(a==1)
				{
					_palette  = true;
				}
			}
		}

		public System.Drawing.Bitmap Image
		{
			get{
				return _image;
			}
			set
			{
				if(_image!=value)
				{
					_image = value;
					_colorBit = System.Drawing.Image.GetPixelFormatSize(_image.PixelFormat);
					// The length counts the pixel bytes plus 24 header bytes, so a 64 by 64 image
					// at 8 bits gives 4096+24 = 4120.
					_length = (uint)(_image.Width*_image.Height*_colorBit/8+24);
					_size = _image.Size;

					_palette      = _colorBit==8;
					_change       = true;
				}
			}
		}

		public int ColorBit
		{
			get{ return _colorBit; }
		}

		public System.Drawing.Size Size
		{
			get{ return _size; }
		}

		public bool Palette
		{
			get{ return _palette; }
		}

		public bool LoadImage()
		{
			// There is nothing to read for an edited image or an empty resource, so success is
			// reported at once.
			if( _change || (_length==0) )
			{
				return true;
			}
			if( _filepath!="")
			{
				System.IO.FileInfo _fileinfo=new System.IO.FileInfo(_filepath);
				if(_fileinfo.Exists)
				{
					System.IO.FileStream fs = new System.IO.FileStream(_filepath,System.IO.FileMode.Open,System.IO.FileAccess.Read,System.IO.FileShare.Read);
					try
					{
						this.LoadImage(fs);
						fs.Close();
						return true;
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

		public void LoadImage(System.IO.FileStream fs)
		{
			_image = this.GetImage(fs);
		}

		public System.Drawing.Bitmap GetImage()
		{
			if( _change && (_image!=null) )
			{
				// A copy is returned so the caller can dispose it without touching the held image;
				// GetThumbnail disposes what it gets.
				return _image.Clone(new System.Drawing.Rectangle(0,0,_image.Width,_image.Height),_image.PixelFormat);
			}
			else if(_length==0)
			{
				return null;
			}
			else if(_filepath!="")
			{
				System.IO.FileInfo _fileinfo=new System.IO.FileInfo(_filepath);
				if(_fileinfo.Exists)
				{
					System.IO.FileStream fs = new System.IO.FileStream(_filepath,System.IO.FileMode.Open,System.IO.FileAccess.Read,System.IO.FileShare.Read);
					try
					{
						System.Drawing.Bitmap imageReturn;
						imageReturn=this.GetImage(fs);
						fs.Close();
						return imageReturn;
					}
					catch(Exception e)
					{
						System.Windows.Forms.MessageBox.Show(e.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						fs.Close();
					}
				}
			}
			return null;
		}

		public System.Drawing.Bitmap GetImage(System.IO.FileStream fs)
		{
			// The 24-byte header holds an 8-byte identifier, 4 size bytes, 4 more bytes, and then
			// this 8-byte block. Pixels begin at _start+24, where Save writes them.
			fs.Position = _start+16;

			byte[] temp = new byte[8];
			fs.Read(temp,0,temp.Length);

			int   img_width=temp[0]+temp[1]*256;
			int   img_height=temp[2]+temp[3]*256;
			int   img_color=(int)temp[4];
			
			System.Drawing.Imaging.PixelFormat format = s11Image.GetPixelFormat(img_color);
			int   img_length=img_width*img_height*img_color/8;

			temp = new byte[img_length];
			fs.Read(temp,0,temp.Length);

			System.Drawing.Bitmap image = new System.Drawing.Bitmap(img_width,img_height,format);
			System.Drawing.Imaging.BitmapData map  = image.LockBits(new System.Drawing.Rectangle(0,0,img_width,img_height),System.Drawing.Imaging.ImageLockMode.WriteOnly,format);
							
			// The rows are copied one by one, since the bitmap pads each row to its stride.
			s11Image.CopyRows(temp,map,true);
			image.UnlockBits(map);

			if( img_color==8 )
			{
				temp = new byte[1024];
				fs.Read(temp,0,temp.Length);

				System.Drawing.Imaging.ColorPalette pallet = image.Palette;
				for(int i=0 ; i<256 ; i++)
				{
					// Palette entries are stored R, G, B, A, and FromArgb takes alpha first.
					pallet.Entries[i]=System.Drawing.Color.FromArgb(temp[i*4+3],temp[i*4],temp[i*4+1],temp[i*4+2]);
				}
				image.Palette = pallet;
			}
			return image;
		}

		public System.Drawing.Bitmap GetThumbnail(System.Drawing.Size thumbnailSize)
		{
			System.Drawing.Bitmap image = GetImage();
			if(image!=null)
			{
				// The full-size copy is only the thumbnail's source.
				System.Drawing.Bitmap thumbnail = s11Image.GetThumbnail(image,thumbnailSize);
				image.Dispose();
				return thumbnail;
			}
			else
			{
				return null;
			}
		}

		public bool ReplaceImage(System.Drawing.Bitmap image)
		{
			// The image is replaced in every branch. True means the previous image had the same
			// width, height and pixel format; false means there was none or it differed.
			if(_image==null)
			{
				this.Image = image;
				return false;
			}
			else if( (_image.Width==image.Width) 
				  && (_image.Height==image.Height)
				  && (_image.PixelFormat==image.PixelFormat) )
			{
				this.Image = image;
				return true;
			}
			else
			{
				this.Image = image;
				return false;
			}
		}

		public void SaveImage(string filename)
		{
			if(_image!=null)
			{
				System.Drawing.Imaging.ImageFormat format=System.Drawing.Imaging.ImageFormat.Bmp;
				string 							   fileex=".bmp";
				// The format is chosen from the image's own depth, not from the stored _colorBit.
				switch(System.Drawing.Image.GetPixelFormatSize(_image.PixelFormat))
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
			if(!_change && _image!=null)
			{
				_image.Dispose();
				_image =null;
			}
		}


		/// <summary>
		/// The flag is cleared even when nothing was written.
		/// </summary>
		public override void Save(System.IO.FileStream fs)
		{
			if( _change && (_image!=null) )
			{
				fs.Position = _start+24;

				int color=System.Drawing.Image.GetPixelFormatSize(_image.PixelFormat);

				byte[] imagedata = new byte[_image.Width*_image.Height*color/8];
				System.Drawing.Imaging.BitmapData map = _image.LockBits(new System.Drawing.Rectangle(0,0,_image.Width,_image.Height),System.Drawing.Imaging.ImageLockMode.ReadOnly,_image.PixelFormat);

				s11Image.CopyRows(imagedata,map,false);
				_image.UnlockBits(map);

				fs.Write(imagedata,0,imagedata.Length);

				if(color==8)
				{
					byte[] palette = new byte[1024];
					System.Drawing.Imaging.ColorPalette pelate = _image.Palette;
					for(int i=0 ; i<256 ; i++)
					{
						palette[i*4  ] = pelate.Entries[i].R;
						palette[i*4+1] = pelate.Entries[i].G;
						palette[i*4+2] = pelate.Entries[i].B;
						palette[i*4+3] = pelate.Entries[i].A;
					}
					fs.Write(palette,0,palette.Length);
				}

			}
			_change = false;
		}

		public override void SaveWithHeader(System.IO.FileStream fs)
		{
			if( (_change) && (_image!=null))
			{
				fs.Position = _start;

				// Writes the 8-byte identifier, then the length as 4 bytes in the machine's byte
				// order, then a 4-byte value of 1.
				byte[] fileid = new byte[]{0x57,0x46,0x54,0x58,0x30,0x30,0x31,0x30}; // WFTX0010
				fs.Write(fileid,0,fileid.Length);

				uint datasize =_length;
				byte[] size  = System.BitConverter.GetBytes(datasize);
				fs.Write(size,0,size.Length);

				fs.Write(new byte[]{0x01,0x00,0x00,0x00},0,4);

				int color=System.Drawing.Image.GetPixelFormatSize(_image.PixelFormat);

				byte[] temp;
				byte[] img_data = new byte[8];
				// Only the first two bytes of width and height are kept, which on a little-endian
				// machine are the low 16 bits.
				temp = System.BitConverter.GetBytes(_image.Width);
				System.Array.Copy(temp,0,img_data,0,2);
				temp = System.BitConverter.GetBytes(_image.Height);
				System.Array.Copy(temp,0,img_data,2,2);
				img_data[4]=(byte)color;
				if(_palette==true)
				{
					img_data[5]=1;
				}
				else
				{
					img_data[5]=0;
				}
				img_data[6]=0;
				img_data[7]=0;
				fs.Write(img_data,0,img_data.Length);

				// Save still sees _change set here and writes the pixels at _start+24, right after
				// the 24 header bytes.
				Save(fs);

			}
			_change = false;
		}

	}
}

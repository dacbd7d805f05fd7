/*
 * Turns an s11Face into a serializable snapshot and back again. The face constructor copies the
 * middle location, cutin number and type. It then copies the raw pixel bytes of each image that is
 * present and records that image's bits per pixel. GetObjectData and the SerializationInfo
 * constructor write and read the same nine keys, storing the type as an int. GetFace builds a new
 * face with the given id and restores an image only when its byte count matches the size expected
 * for that slot.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using s11Editor.ResourceEditor;

namespace s11Editor.FaceEditor
{
    [Serializable]
    public class s11SerializedFace
    {
        private Point _mlocation;
        private int _cutin;
        private FaceType _type;
        
        /// <summary>
        /// Bits per pixel of each image. A value stays 0 when the face lacks that image, and the
        /// matching array below stays empty.
        /// </summary>
        private int _largeBit = 0;
        private int _smallRBit = 0;
        private int _smallLBit = 0;

        private Byte[] _largeImage = new byte[0];
        private Byte[] _smallRImage = new byte[0];
        private Byte[] _smallLImage = new byte[0];

        public s11SerializedFace(s11Face face)
        {
            _mlocation = face.MiddleLocation;
            _cutin = face.CutinNumber;
            _type = face.Type;

            // Runs before the checks below, which skip any image slot that is null or holds no
            // Image.
            face.LoadAllImage();

            if (face.LargeImage != null && face.LargeImage.Image != null)
            {
                _largeImage = this.GetBitmapByteData(face.LargeImage.Image);
                _largeBit = Image.GetPixelFormatSize(face.LargeImage.Image.PixelFormat);
            }
            if (face.SmallRImage != null && face.SmallRImage.Image != null)
            {
                _smallRImage = this.GetBitmapByteData(face.SmallRImage.Image);
                _smallRBit = Image.GetPixelFormatSize(face.SmallRImage.Image.PixelFormat);
            }
            if (face.SmallLImage != null && face.SmallLImage.Image != null)
            {
                _smallLImage = this.GetBitmapByteData(face.SmallLImage.Image);
                _smallLBit = Image.GetPixelFormatSize(face.SmallLImage.Image.PixelFormat);
            }
        }

        public s11SerializedFace(SerializationInfo info, StreamingContext context)
        {
            _mlocation = (Point)info.GetValue("mlocation", typeof(Point));
            _cutin = (int)info.GetValue("cutin", typeof(int));
            // Read as an int and cast, to match GetObjectData, which stores (int)_type.
            _type = (FaceType)info.GetValue("type", typeof(int));

            _largeImage = (Byte[])info.GetValue("largeImage", typeof(Byte[]));
            _smallRImage = (Byte[])info.GetValue("smallRImage", typeof(Byte[]));
            _smallLImage = (Byte[])info.GetValue("smallLImage", typeof(Byte[]));


            _largeBit = (int)info.GetValue("largeBit", typeof(int));
            _smallRBit = (int)info.GetValue("smallRBit", typeof(int));
            _smallLBit = (int)info.GetValue("smallLBit", typeof(int));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("mlocation", _mlocation);
            info.AddValue("cutin", _cutin);
            info.AddValue("type", (int)_type);

            info.AddValue("largeImage", _largeImage);
            info.AddValue("smallRImage", _smallRImage);
            info.AddValue("smallLImage", _smallLImage);

            info.AddValue("largeBit", _largeBit);
            info.AddValue("smallRBit", _smallRBit);
            info.AddValue("smallLBit", _smallLBit);
        }

        public s11Face GetFace(int fid)
        {
            s11Face face = new s11Face(fid, "");

            face.MiddleLocation = _mlocation;
            face.CutinNumber = _cutin;
            face.Type = _type;

            // The expected length is width times height times bits over 8. For 240 by 240 at 8
            // bits, 240*240/8 = 7200, and times 8 that is 57600 bytes; any other length leaves the
            // large slot unset.
            if (_largeImage.Length == 240 * 240 / 8 * _largeBit)
            {
                Bitmap image = this.GetBitmap(_largeImage, 240, 240, _largeBit);
                face.ReplaceLargeImage(image);
            }
            // Small images are 64 wide and 80 high, so at 32 bits the check wants 640*32 = 20480
            // bytes.
            if (_smallRImage.Length == 64 * 80 / 8 * _smallRBit)
            {
                Bitmap image = this.GetBitmap(_smallRImage, 64, 80, _smallRBit);
                face.ReplaceSmallRImage(image);
            }
            if (_smallLImage.Length == 64 * 80 / 8 * _smallLBit)
            {
                Bitmap image = this.GetBitmap(_smallLImage, 64, 80, _smallLBit);
                face.ReplaceSmallLImage(image);
            }
            return face;
        }


        private byte[] GetBitmapByteData(Bitmap image)
        {
            try
            {
                // The buffer holds width*height*bits/8 bytes, so a 64x80 image at 24 bits gives
                // 15360.
                byte[] v = new byte[image.Width * image.Height * Image.GetPixelFormatSize(image.PixelFormat) / 8];

                // Locking in the image's own pixel format copies its bytes with no conversion.
                BitmapData bd = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, image.PixelFormat);
                Marshal.Copy(bd.Scan0, v, 0, v.Length);
                image.UnlockBits(bd);
                return v;
            }
            catch(Exception e)
            {
                // A failure while locking or copying gives null instead of the byte array.
                return null;
            }
        }

        /// <summary>
        /// Rebuilds a bitmap from bytes made by GetBitmapByteData. It creates the bitmap in the
        /// format for the stored bit depth and copies data.Length bytes into it.
        /// </summary>
        private Bitmap GetBitmap(byte[] data, int width, int height, int bit)
        {
            try
            {
                PixelFormat pf = s11Image.GetPixelFormat(bit);
                Bitmap image = new Bitmap(width, height, pf);

                BitmapData bd = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, pf);
                Marshal.Copy(data, 0, bd.Scan0, data.Length);
                image.UnlockBits(bd);
                return image;
            }
            catch (Exception e)
            {
                // Any failure returns null, which GetFace still passes to the matching Replace
                // call.
                return null;
            }
        }
    }
}

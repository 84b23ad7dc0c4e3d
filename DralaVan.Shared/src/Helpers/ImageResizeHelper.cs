/*
 * Re-encodes a photo on Android as JPEG at quality 65 and turns it upright from its EXIF
 * orientation tag. It writes the result back over the source file and returns the same bytes. The
 * scale factor is 1, so pixel dimensions are kept except for the swap a 90-degree turn causes.
 * Only IOException is caught, giving null, and other errors reach the caller. The iOS overloads
 * always return null.
 */
using Android.Graphics;
using Android.Media;

namespace DralaVan.Shared.Helpers
{
    public class ImageResizeHelper : IImageResizeHelper
    {
        public byte[] ResizeImageAndroid(string path)
        {
            try
            {
                var exif = new ExifInterface(path);
                // The tag is read in its string form, which the switch below matches against "1"
                // to "8"; a missing tag falls to the default case and leaves the image unrotated.
                string orientation = exif.GetAttribute(ExifInterface.TagOrientation);
                var bitmap = BitmapFactory.DecodeFile(path);
                int scale = 1;
                int quality = 65;
                // With scale 1 these equal the source size, so CreateScaledBitmap yields a
                // same-size copy.
                var width = (int)(bitmap.Width * scale);
                var height = (int)(bitmap.Height * scale);
                var resized = Bitmap.CreateScaledBitmap(bitmap, width, height, true);
                byte[] bitMapData;

                Matrix matrix = new Matrix();
                // Cases pair up on rotation: 3 and 4 turn 180 degrees, 5 and 6 turn 90, and 7 and
                // 8 turn -90, and no case mirrors the image. For example, a 4000x3000 photo tagged
                // "6" comes out 3000x4000.
                switch (orientation)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        matrix.PreRotate(180);
                        resized = Bitmap.CreateBitmap(resized, 0, 0, resized.Width, resized.Height, matrix, true);
                        matrix.Dispose();
                        matrix = null;
                        break;
                    case "4":
                        matrix.PreRotate(180);
                        resized = Bitmap.CreateBitmap(resized, 0, 0, resized.Width, resized.Height, matrix, true);
                        matrix.Dispose();
                        matrix = null;
                        break;
                    case "5":
                        matrix.PreRotate(90);
                        resized = Bitmap.CreateBitmap(resized, 0, 0, resized.Width, resized.Height, matrix, true);
                        matrix.Dispose();
                        matrix = null;
                        break;
                    case "6":
                        matrix.PreRotate(90);
                        resized = Bitmap.CreateBitmap(resized, 0, 0, resized.Width, resized.Height, matrix, true);
                        matrix.Dispose();
                        matrix = null;
                        break;
                    case "7":
                        matrix.PreRotate(-90);
                        resized = Bitmap.CreateBitmap(resized, 0, 0, resized.Width, resized.Height, matrix, true);
                        matrix.Dispose();
                        matrix = null;
                        break;
                    case "8":
                        matrix.PreRotate(-90);
                        resized = Bitmap.CreateBitmap(resized, 0, 0, resized.Width, resized.Height, matrix, true);
                        matrix.Dispose();
                        matrix = null;
                        break;
                    default:
                        break;
                }

                using (var ms = new MemoryStream())
                {
                    // Quality 65 applies a lossy JPEG encode even when no rotation happened.
                    resized.Compress(Bitmap.CompressFormat.Jpeg, quality, ms);
                    bitMapData = ms.ToArray();
                    File.WriteAllBytesAsync(path, bitMapData);
                }
                // Both bitmaps' native pixel memory is released only after the bytes have been
                // copied out of the stream.
                bitmap.Recycle();
                resized.Recycle();
                bitmap.Dispose();
                resized.Dispose();
                return bitMapData;
            }
            catch (IOException ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Both iOS overloads return null for any input.
        /// </summary>
        public byte[] ResizeImageIOS(byte[] imageData)
        {
            return null;
        }


        public byte[] ResizeImageIOS(string path)
        {
            return null;
        }
    }
}

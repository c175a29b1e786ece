using System;
using renriTia;
using stdole;
using System.Drawing;
using System.Windows.Forms;

namespace cyviNex {
	/// <summary>
	/// Provides methods for retrieving the controls images in this assembly.
	/// </summary>
	sealed class ToolbarIcons : AxHost {
		ToolbarIcons() : base( null) {
			// this class cannot be instantiated
		}

		/// <summary>
		/// Returns a bitmap object corresponding to a particular control ID.
		/// </summary>
		/// <remarks>Bitmaps are maintained as embedded resources in this assembly.</remarks>
		static Bitmap getBitmapById(String id) {
			// Null is the "no image" answer; only the "settings" id has a bitmap, so any other key
			// yields null and callers fall back to a caption-only button.
			Bitmap bmp = null;

			if (id == "settings")
				bmp = cyviNex.Properties.Resources.settingsIconSmall;

			return bmp;
		}

		/// <summary>
		/// Returns an IPictureDisp object corresponding to a particular control ID.
		/// </summary>
		public static IPictureDisp getIcon(String id) {
			Image img = getBitmapById(id);
			if (img == null)
				return null;

			// AxHost exposes the protected converter only to subclasses, which is why this class
			// derives from AxHost without ever being instantiated.
			return (IPictureDisp)GetIPictureDispFromPicture(img);
		}

		/// <summary>
		/// Returns the mask object corresponding to a particular control ID.
		/// </summary>
		/// <remarks>This is used to make the icon object transparent.</remarks>
		public static IPictureDisp getMask(String id) {
			Bitmap img = getBitmapById(id);
			if (img == null)
				return null;

			return (IPictureDisp)GetIPictureDispFromPicture(makeMask(img));
		}

		private static Bitmap makeMask(Bitmap image) {
			// The "mask" is what tells the host application what color of the icon to make transparent. Common practice is to create a new image (the mask) that's all black with one
			// portion all white, where the white shape forms the area of the original image to be made transparent.

			// start with a copy of the original image, then we'll iterate through the pixels, converting all non-transparent pixels to black, and finally convert all
			// transparent pixels to white
			Bitmap mask = (Bitmap)image.Clone();

			// The top-left pixel sets the background colour, so every pixel matching it becomes
			// transparent too, even if fully opaque.
			Color maskcolor = mask.GetPixel(0, 0);
			for (int y = 0; y < image.Height; ++y) {
				for (int x = 0; x < image.Width; ++x) {
					Color pixel = mask.GetPixel(x, y);
					// if the pixel we got is equal to the transparency color we're keeping, is transparent to begin with, or is any kind of transparent - make it white,
					// otherwise make it black
					mask.SetPixel(x, y, pixel == Color.Transparent || pixel == maskcolor || pixel.A == 0 ? Color.White : Color.Black);
				}
			}

			return mask;
		}
	}

}

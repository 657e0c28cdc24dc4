using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

public class classGraphics
{
	//static rotatedImages enables the speed from smart storage of images that need to be rotated frequently for graphics usage in games etc
	public static classGraphics instance;
	classMath3 cMath = new classMath3();

	public classGraphics()
	{

		instance = this;
	}
	//Stores rotated images
	public class classRotatedImages
	{
		public static classRotatedImages instance;
		public const int conStandardNumberOfImagesPerQuadrant = 16;
		string strImageName;
		string strFilename;
		List<Bitmap> lstImages = new List<Bitmap>();
		int[] intQuadrants = new int[4];
		Bitmap bmpOriginal_ = null;
		int _NumImagesPerQuadrant = 10;
		public classRotatedImages(string strName)
		{
			ImageName = strName;
			instance = this;
		}

		public Bitmap Original
		{
			get
			{
				return new Bitmap(bmpOriginal_);
			}
		}
		public string ImageName
		{
			get { return strImageName; }
			set { strImageName = value; }
		}
		public string Filename
		{
			get
			{
				return strFilename;
			}
			set
			{
				strFilename = value;
			}
		}

		public int NumImagesPerQuadrant//_Number of exact angles from 0 - 90 degree. so if(10) there would be 10 images between 0-90 degrees
		{
			get
			{
				return _NumImagesPerQuadrant;
			}
			set
			{
				_NumImagesPerQuadrant = value;
			}
		}

		public List<Bitmap> Images
		{
			get
			{

				return lstImages;
			}
		}

		public void resetImages()//_for when you change the number of images in each quadrant
		{
			lstImages = rotateImage(bmpOriginal_, NumImagesPerQuadrant, Color.Black);
		}


		private int getIndexFromRadian(double radian)
		{
			//below converts any radian into a value between 0-360 degrees,
			while (radian < 0) radian += Math.PI * 2;
			while (radian > Math.PI * 2) radian -= Math.PI * 2;//2PI is 1 full revolution
			//now must figgure out where radian lands in corisponding index.

			double dradianCovered = (Math.PI / 2) / NumImagesPerQuadrant;//only need one quadrant. thus the "/2"

			return (int)(radian / dradianCovered) % lstImages.Count;
		}
		public Bitmap Image(double radian)//__I figured having a recieved radian would be enough in determining the image returned
		{
			return Image(getIndexFromRadian(radian));
		}

		public Bitmap Image(int index)
		{
			return lstImages[index];
		}


		private string getGenericFilename(string strBaseFilename)
		{
			string strFinalFilename = "filename.rif";

			string strCurrentFolder = Directory.GetCurrentDirectory();

			int intCount = 0;
			do
			{
				intCount++;
				strFinalFilename = strBaseFilename + intCount.ToString("00000.rif");

			} while (File.Exists(Path.Combine(strCurrentFolder, strFinalFilename)));

			return strFinalFilename;
		}
		public void save()
		{
			save(strFilename);
		}

		public void save(string strFilename)
		{
			if (strFilename == null)
				strFilename = getGenericFilename(strImageName);

			FileStream fs = new FileStream(strFilename, FileMode.Create);
			//writes all images
			BinaryWriter bw = new BinaryWriter(fs);

			bw.Write(strImageName != null);
			if (strImageName != null)
				bw.Write(strImageName);
			bw.Write(NumImagesPerQuadrant);
			for (int intIndex = 0; intIndex < NumImagesPerQuadrant; intIndex++)
				writeBitmap(bw, lstImages[intIndex]);

			//close file
			bw.Flush();
			fs.Close();
		}

		private static void writeBitmap(BinaryWriter bw, Bitmap bmp)
		{
			if (bmp == null)
			{
				bw.Write(-1);
				return;
			}
			using (MemoryStream ms = new MemoryStream())
			{
				bmp.Save(ms, ImageFormat.Png);
				byte[] arrBytes = ms.ToArray();
				bw.Write(arrBytes.Length);
				bw.Write(arrBytes);
			}
		}

		private static Bitmap readBitmap(BinaryReader br)
		{
			int intLength = br.ReadInt32();
			if (intLength < 0)
				return null;
			if (intLength > br.BaseStream.Length - br.BaseStream.Position)
				throw new EndOfStreamException();
			byte[] arrBytes = br.ReadBytes(intLength);
			using (MemoryStream ms = new MemoryStream(arrBytes))
			using (Bitmap bmpStored = new Bitmap(ms))
			{
				return new Bitmap(bmpStored);
			}
		}

		public void load()
		{
			load(strFilename);
		}

		public void load(string filename)
		{
			//reads all the images,
			//stores in images
			//only limited for image loading. no other content can be loaded from the file

			//open file
			FileStream fs = new FileStream(filename, FileMode.Open);

			BinaryReader br = new BinaryReader(fs);

			strImageName = br.ReadBoolean() ? br.ReadString() : null;
			int intStoredImageCount = br.ReadInt32();
			//every stored image takes at least its 4 byte length prefix
			long lngRemainingBytes = br.BaseStream.Length - br.BaseStream.Position;
			if (intStoredImageCount < 0 || intStoredImageCount > int.MaxValue / 4 || intStoredImageCount > lngRemainingBytes / 4)
			{
				fs.Close();
				throw new InvalidDataException();
			}
			NumImagesPerQuadrant = intStoredImageCount;
			lstImages.Clear();		//removes the old without worry. 
			Bitmap[] arrImages = new Bitmap[4 * NumImagesPerQuadrant];

			//loads all images
			for (int intIndex = 0; intIndex < NumImagesPerQuadrant; intIndex++)
			{
				Bitmap bmpImage = readBitmap(br);
				if (bmpImage == null)	//saved as no image, so it stays none in every quadrant
					continue;
				//adds rotated images
				//default image
				arrImages[intIndex] = new Bitmap(bmpImage);

				//90 rotation
				bmpImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
				arrImages[intIndex + 3 * NumImagesPerQuadrant] = new Bitmap(bmpImage);

				//180 rotation
				bmpImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
				arrImages[intIndex + 2 * NumImagesPerQuadrant] = new Bitmap(bmpImage);

				//270 rotation
				bmpImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
				arrImages[intIndex + NumImagesPerQuadrant] = new Bitmap(bmpImage);
				bmpImage.Dispose();
			}
			lstImages = arrImages.ToList();
			//closes file
			fs.Close();
		}


		//constructors
		public classRotatedImages(Bitmap bmpImage)	//_constructor for when your not wasting the memory of a image you don't need in the future
		{
			bmpOriginal_ = bmpImage;
			NumImagesPerQuadrant = conStandardNumberOfImagesPerQuadrant;
		}
		//takes the longest to store the images
		public classRotatedImages(string strName, Bitmap bmpImage, int intNumImagePerQuadrant)//_for user adjusted image count per quadrant
		{
			bmpOriginal_ = bmpImage;
			strImageName = strName;
			NumImagesPerQuadrant = intNumImagePerQuadrant;

			lstImages = rotateImage(bmpOriginal_, intNumImagePerQuadrant, bmpImage.GetPixel(0, 0));
		}

		public void SetImage(int index, Bitmap bmp)
		{
			//sets the image at given index to the given bmp
			if (index < NumImagesPerQuadrant)//only setes the images in the one quadrant
			{
				lstImages[index] = bmp;
			}
		}

		//for fast storage of rotated images
		//missing rotated images are created from the first quadrant when requested
		public Bitmap GetImage(int index)
		{
			if (index < NumImagesPerQuadrant)//only setes the images in the one quadrant
			{
				return lstImages[index];
			}
			else if (index < 2 * NumImagesPerQuadrant)
			{//create the image
				if (lstImages[index] == null)
				{
					int intCorrectIndex = index % NumImagesPerQuadrant;
					lstImages[index] = new Bitmap(lstImages[intCorrectIndex]);
					lstImages[index].RotateFlip(RotateFlipType.Rotate90FlipNone);
				}
				return lstImages[index];
			}
			else if (index < 3 * NumImagesPerQuadrant)
			{//create the image
				if (lstImages[index] == null)
				{
					int intCorrectIndex = index % NumImagesPerQuadrant;
					lstImages[index] = new Bitmap(lstImages[intCorrectIndex]);
					lstImages[index].RotateFlip(RotateFlipType.Rotate180FlipNone);
				}
				return lstImages[index];
			}
			else
			{//create the image
				if (lstImages[index] == null)
				{
					int intCorrectIndex = index % NumImagesPerQuadrant;
					lstImages[index] = new Bitmap(lstImages[intCorrectIndex]);
					lstImages[index].RotateFlip(RotateFlipType.Rotate270FlipNone);
				}
				return lstImages[index];
			}
		}



		private List<Bitmap> rotateImage(Bitmap bmpIn, int intNumPerQuadrant, Color clrTransparent)
		{
			Bitmap[] bmpArr = new Bitmap[4 * intNumPerQuadrant];//creates the bmps for all 4 quadrants

			//algorithm to rotate image as close as possible to a expected angle turn

			double dblRadianIncrement = (Math.PI / 2) / intNumPerQuadrant;//assumes 90 degrees per-quadrant, 4 quadrants

			//rotates the image forward for eaxh turn
			for (int intCount = 0; intCount < intNumPerQuadrant; intCount++)//_only needs to create the intNumberPerQuadrant of unique bitmaps
			{
				Bitmap bmpRotateFwd = rotateImage(bmpIn, intCount * dblRadianIncrement, clrTransparent);

				bmpArr[intCount] = new Bitmap(bmpRotateFwd);
				bmpRotateFwd.RotateFlip(RotateFlipType.Rotate90FlipNone);

				bmpArr[intCount + 3 * intNumPerQuadrant] = new Bitmap(bmpRotateFwd);

				bmpRotateFwd.RotateFlip(RotateFlipType.Rotate90FlipNone);
				bmpArr[intCount + 2 * intNumPerQuadrant] = new Bitmap(bmpRotateFwd);

				bmpRotateFwd.RotateFlip(RotateFlipType.Rotate90FlipNone);
				bmpArr[intCount + intNumPerQuadrant] = new Bitmap(bmpRotateFwd);

				bmpRotateFwd.RotateFlip(RotateFlipType.Rotate90FlipNone);
				bmpRotateFwd.Dispose();
			}
			return new List<Bitmap>(bmpArr);
		}

		//the math points are postive going downwards. 
		public Bitmap rotateImage(Bitmap bmpInput, double dblRadians, Color clrTransparent)
		{//rotates the image clockwise

			classMath3.PointF bisectPoint = new classMath3.PointF(bmpInput.Width / 2, bmpInput.Height / 2);
			Point[] ptsRef = new Point[4];
			classMath3.PointF ptsRelative;
			classMath3.classRadialCoordinate radCorner;

			//top left		 (x,y)
			classMath3.PointF ptsTopLeft = new classMath3.PointF(0, 0);
			ptsRelative = new classMath3.PointF(ptsTopLeft.X - bisectPoint.X, ptsTopLeft.Y - bisectPoint.Y);
			radCorner = new classMath3.classRadialCoordinate(ptsRelative);
			radCorner.Radians -= dblRadians;
			ptsRef[0] = classMath3.instance.AddTwoPoints(bisectPoint, radCorner.toPointF());

			//top right
			classMath3.PointF ptsTopRight = new classMath3.PointF(bmpInput.Width - 1, 0);
			ptsRelative = new classMath3.PointF(ptsTopRight.X - bisectPoint.X, ptsTopRight.Y - bisectPoint.Y);
			radCorner = new classMath3.classRadialCoordinate(ptsRelative);
			radCorner.Radians -= dblRadians;
			ptsRef[1] = classMath3.instance.AddTwoPoints(bisectPoint, radCorner.toPointF());

			//botom right
			classMath3.PointF ptsBottomRight = new classMath3.PointF(bmpInput.Width - 1, bmpInput.Height - 1);
			ptsRelative = new classMath3.PointF(ptsBottomRight.X - bisectPoint.X, ptsBottomRight.Y - bisectPoint.Y);
			radCorner = new classMath3.classRadialCoordinate(ptsRelative);
			radCorner.Radians -= dblRadians;
			ptsRef[2] = classMath3.instance.AddTwoPoints(bisectPoint, radCorner.toPointF());

			//botom left
			classMath3.PointF ptsBottomLeft = new classMath3.PointF(0, bmpInput.Height - 1);
			ptsRelative = new classMath3.PointF(ptsBottomLeft.X - bisectPoint.X, ptsBottomLeft.Y - bisectPoint.Y);
			radCorner = new classMath3.classRadialCoordinate(ptsRelative);
			radCorner.Radians -= dblRadians;
			ptsRef[3] = classMath3.instance.AddTwoPoints(bisectPoint, radCorner.toPointF());


			//finds the new borders
			Size szBitmap = new Size(0, 0);
			int intX = (int)Math.Pow(2, 16), intW = -64,
				intY = (int)Math.Pow(2, 16), intH = -64;

			//finds the list's largest and smallest x and y's
			for (int intIndex = 0; intIndex < ptsRef.Length; intIndex++)
			{
				//finds the width and height of the new array
				if (ptsRef[intIndex].X > intW)
					intW = ptsRef[intIndex].X;
				if (ptsRef[intIndex].X < intX)
					intX = ptsRef[intIndex].X;

				if (ptsRef[intIndex].Y > intH)
					intH = ptsRef[intIndex].Y;
				if (ptsRef[intIndex].Y < intY)
					intY = ptsRef[intIndex].Y;
			}
			szBitmap.Width = intW - intX;
			szBitmap.Height = intH - intY;
			Bitmap bmpRotatedImage = new Bitmap(szBitmap.Width, szBitmap.Height);

			//rotation origin in the center of the bmp
			Point ptsRotationOrigin = new Point(bmpRotatedImage.Width / 2, bmpRotatedImage.Height / 2);
			Color clrRotationTransparentColor = Color.LimeGreen;
			Point ptsLocationsOfDrawnPixels = new Point(bmpRotatedImage.Width, bmpRotatedImage.Height), ptsBottomRightofImage = new Point();

			using (Graphics g = Graphics.FromImage(bmpRotatedImage))
			{
				Point ptsCoordedCorrect = new Point(intX, intY);
				for (int intIndex = 0; intIndex < ptsRef.Length; intIndex++)
					ptsRef[intIndex] = classMath3.instance.SubTwoPoints(ptsRef[intIndex], ptsCoordedCorrect);

				g.FillRectangle(Brushes.White, new Rectangle(new Point(0, 0), szBitmap));//ensures old image doesn't appear on new image,



				clrRotationTransparentColor = bmpRotatedImage.GetPixel(ptsRotationOrigin.X, ptsRotationOrigin.Y);

				Point ptsItter = new Point();
				for (int intCountX = 0; intCountX < bmpRotatedImage.Width; intCountX++)
				{
					ptsItter.X = intCountX;
					for (int intCountY = 0; intCountY < bmpRotatedImage.Height; intCountY++)
					{
						ptsItter.Y = intCountY;

						Color clrPixel = bmpRotatedImage.GetPixel(ptsItter.X, ptsItter.Y);

						if (clrPixel == clrRotationTransparentColor)
						{


							//translates point to relative to origin
							classMath3.classRadialCoordinate radOriginInlineRayCast = new classMath3.classRadialCoordinate(ptsRotationOrigin, ptsItter);

							//apply theta change and create radial coordinate
							classMath3.classRadialCoordinate radOriginRayCast = new classMath3.classRadialCoordinate(radOriginInlineRayCast.Radians + dblRadians, radOriginInlineRayCast.Magnitude);

							//Find the new projected point
							Point ptsMatchingPoint = radOriginRayCast.toPoint();

							//translates point to Cartesian coordinate system (origin = top left corner of feild)
							Point ptsBitmapInputListItter =
								new Point((int)bisectPoint.X + ptsMatchingPoint.X, (int)bisectPoint.Y + ptsMatchingPoint.Y);

							if (ptsBitmapInputListItter.X >= 0 && ptsBitmapInputListItter.X < bmpInput.Width &&
								ptsBitmapInputListItter.Y >= 0 && ptsBitmapInputListItter.Y < bmpInput.Height)
							{
								Color clrImageInput = bmpInput.GetPixel(ptsBitmapInputListItter.X, ptsBitmapInputListItter.Y);

								if (clrImageInput.R != clrTransparent.R || clrImageInput.G != clrTransparent.G
									|| clrImageInput.B != clrTransparent.B)
								{
									bmpRotatedImage.SetPixel(ptsItter.X, ptsItter.Y, clrImageInput);
									//updates the saved pixels
									if (ptsItter.X < ptsLocationsOfDrawnPixels.X)
										ptsLocationsOfDrawnPixels.X = ptsItter.X;
									if (ptsItter.X > ptsBottomRightofImage.X)
										ptsBottomRightofImage.X = ptsItter.X;
									if (ptsItter.Y < ptsLocationsOfDrawnPixels.Y)
										ptsLocationsOfDrawnPixels.Y = ptsItter.Y;
									if (ptsItter.Y > ptsBottomRightofImage.Y)
										ptsBottomRightofImage.Y = ptsItter.Y;
								}
							}
						}
					}
				}
			}
			Size szFinalSize = new Size(ptsBottomRightofImage.X - ptsLocationsOfDrawnPixels.X + 1, ptsBottomRightofImage.Y - ptsLocationsOfDrawnPixels.Y + 1);
			Bitmap bmpFinalBitmap = new Bitmap(szFinalSize.Width, szFinalSize.Height);

			//transparancy
			bmpRotatedImage.MakeTransparent(bmpRotatedImage.GetPixel(0, 0));

			//the rectangle that shows the bitmap of rotated image that covers only the drawn area
			Rectangle rctSrcGrab = new Rectangle(ptsLocationsOfDrawnPixels, szFinalSize);
			Rectangle rctDestinationGrab = new Rectangle(new Point(0, 0), szFinalSize);//drawn from top left corner of new Bitmap
			using (Graphics g = Graphics.FromImage(bmpFinalBitmap))
			{
				g.DrawImage(bmpRotatedImage, rctDestinationGrab, rctSrcGrab, GraphicsUnit.Pixel);
			}
			bmpRotatedImage.Dispose();

			//returns final image, drawn using only nessecary space on the bitmap
			return bmpFinalBitmap;
		}
	}
}

/*
 * Small helpers reached through static instances: a rank-2 int array compare, point addition and
 * subtraction, a double-precision PointF, a polar coordinate type, and a shared Random wrapper
 * with an inclusive pick and a skewed pick. Inside this class PointF names the nested type, not
 * System.Drawing.PointF, so AddTwoPoints and classRadialCoordinate work in doubles and round only
 * when they return a Point. Each constructor only stores itself in its static instance field.
 */
using System;
using System.Drawing;

//math helpers: random picks, array compare and radial coordinates for rotating images
public class classMath3
{
	public static classMath3 instance;

	public enum eCompareArrays { identical, differentSize, differentValues, };

	public classMath3()
	{
		instance = this;
	}

	public eCompareArrays CompareArrays_Int_Rank2(int[,] intArrA, int[,] intArrB)
	{
		// Sizes are checked first, so differentSize is returned even when overlapping cells also
		// differ.
		if (intArrA.GetLength(0) != intArrB.GetLength(0) || intArrA.GetLength(1) != intArrB.GetLength(1))
			return eCompareArrays.differentSize;

		for (int i = 0; i < intArrA.GetLength(0); i++)
			for (int j = 0; j < intArrA.GetLength(1); j++)
				if (intArrA[i, j] != intArrB[i, j])
					return eCompareArrays.differentValues;
		return eCompareArrays.identical;
	}

	public Point AddTwoPoints(PointF ptA, PointF ptB)
	{
		// Each summed coordinate is rounded: (1.4, 2.6) plus (0.3, 0) gives (2, 3).
		return new Point((int)Math.Round(ptA.X + ptB.X), (int)Math.Round(ptA.Y + ptB.Y));
	}

	public Point SubTwoPoints(Point ptA, Point ptB)
	{
		return new Point(ptA.X - ptB.X, ptA.Y - ptB.Y);
	}

	public class PointF
	{
		public double X;
		public double Y;

		public PointF(double x, double y)
		{
			X = x;
			Y = y;
		}
	}

	//a point as an angle and a distance from an origin
	public class classRadialCoordinate
	{
		double dblRadians;
		double dblMagnitude;

		public classRadialCoordinate(PointF ptOffset)
		{
			// Atan2 takes y first and returns an angle in -π..π. An offset of (0, 0) gives angle 0
			// and magnitude 0.
			dblRadians = Math.Atan2(ptOffset.Y, ptOffset.X);
			dblMagnitude = Math.Sqrt(ptOffset.X * ptOffset.X + ptOffset.Y * ptOffset.Y);
		}

		public classRadialCoordinate(Point ptOrigin, Point pt)
			: this(new PointF(pt.X - ptOrigin.X, pt.Y - ptOrigin.Y))
		{
		}

		public classRadialCoordinate(double radians, double magnitude)
		{
			dblRadians = radians;
			dblMagnitude = magnitude;
		}

		public double Radians
		{
			get { return dblRadians; }
			set { dblRadians = value; }
		}

		public double Magnitude
		{
			get { return dblMagnitude; }
		}

		public PointF toPointF()
		{
			return new PointF(dblMagnitude * Math.Cos(dblRadians), dblMagnitude * Math.Sin(dblRadians));
		}

		public Point toPoint()
		{
			PointF pt = toPointF();
			return new Point((int)Math.Round(pt.X), (int)Math.Round(pt.Y));
		}
	}

	public class classRandom
	{
		public static classRandom instance;
		/// <summary>
		/// One Random is shared by all instances, so repeated picks continue one sequence.
		/// </summary>
		static Random rnd = new Random();

		public classRandom()
		{
			instance = this;
		}

		//min and max both inclusive
		public int getInt(int min, int max)
		{
			// The upper bound of Next is exclusive, hence max + 1.
			return rnd.Next(min, max + 1);
		}

		//min to max inclusive, landing near min more often the higher value (0 - 100) is; intSteepness sets how steeply
		public int getGraduatedInt(int min, int max, int value, int intSteepness)
		{
			// NextDouble lies in [0,1), and a power above 1 pushes it toward 0. A higher value or
			// steepness therefore favours min: value 90 with steepness 6 gives exponent 6.4.
			double dblSkew = Math.Pow(rnd.NextDouble(), 1 + intSteepness * value / 100.0);
			// Scaling by the count of values, max-min+1, and truncating keeps the result within
			// min..max.
			return min + (int)(dblSkew * (max - min + 1));
		}
	}
}

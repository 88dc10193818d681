/*
 * Serializable Rsmatrix_dtl subtype that adds a scale count and a collection of Rsmatrix_Other
 * entries.
 */
using System;
using java.io;

namespace com.priravik.rate.express.Entities
{
	public class Rsmatrix_Other : Rsmatrix_dtl, java.io.Serializable
	{
		private int scaleCount;
		private Rsmatrix_Other_EntryCollection ratescale_details;

		public virtual int getScaleCount()
		{
			return scaleCount;
		}

		public virtual void setScaleCount(int _scaleCount)
		{
			scaleCount = _scaleCount;
		}

		public virtual Rsmatrix_Other_EntryCollection getRatescale_details()
		{
			return ratescale_details;
		}

		public virtual void setRatescale_details(Rsmatrix_Other_EntryCollection _ratescale_details)
		{
			ratescale_details = _ratescale_details;
		}

		public Rsmatrix_Other()
		{
		}

		/// <summary>
		/// Copies only the two fields declared in this class; any state held in Rsmatrix_dtl gets
		/// its default values from the base constructor.
		/// </summary>
		public Rsmatrix_Other(Rsmatrix_Other value)
		{
			setScaleCount(value.getScaleCount());
			setRatescale_details(value.getRatescale_details());
		}
	}
}

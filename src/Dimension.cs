/*
 * Holds a unit-of-measure string and integer height, length and width, plus a volume that is
 * stored on its own rather than computed from the sides. Getters and setters expose each field,
 * and the text form comes from a shared printer.
 */
namespace com.priravik.rate
{
	using System;

	public class Dimension : java.io.Serializable
	{
		private string unitOfMeasure;
		private int height = 0;
		private int length = 0;
		private int volume = 0;
		private int width = 0;
		private const long serialVersionUID = 1L;
		public Dimension()
		{
		}
		/// <summary>
		/// Copies all five fields from d, so a null d throws.
		/// </summary>
		public Dimension(Dimension d)
		{
			unitOfMeasure = d.unitOfMeasure;
			height = d.height;
			length = d.length;
			width = d.width;
			volume = d.volume;
		}
		public Dimension(string unitOfMeasure, int height, int length, int width)
		{
			this.unitOfMeasure = unitOfMeasure;
			this.height = height;
			this.length = length;
			this.width = width;
			// The sides are not multiplied here; volume stays 0 until setVolume is called.
			this.volume = 0;
		}
		virtual public int getHeight()
		{
			return height;
		}
		virtual public void setHeight(int height)
		{
			this.height = height;
		}
		virtual public void setLength(int length)
		{
			this.length = length;
		}
		virtual public int getLength()
		{
			return length;
		}
		virtual public void setUnitOfMeasure(string unitOfMeasure)
		{
			this.unitOfMeasure = unitOfMeasure;
		}
		virtual public string getUnitOfMeasure()
		{
			return unitOfMeasure;
		}
		virtual public void setWidth(int width)
		{
			this.width = width;
		}
		virtual public int getWidth()
		{
			return width;
		}
		virtual public void setVolume(int volume)
		{
			this.volume = volume;
		}
		virtual public int getVolume()
		{
			return volume;
		}
		public override string ToString()
		{
			return com.priravik.rate.util.ObjectPrinter.convertDimensionToString(this, "Dimension", 0);
		}
	}
}

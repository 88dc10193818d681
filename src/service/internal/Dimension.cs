/*
 * Mutable internal copy of a dimension with public fields, built from the external
 * com.priravik.rate.Dimension or from another instance, and turned back into an external object by
 * toExternal.
 */
namespace com.priravik.rate.service.@internal
{
	using System;
	
	public class Dimension : Wrapper
	{
		public int height;
		public int width;
		public int volume;
		public int length;
		public System.String unitOfMeasure;
		public Dimension()
		{
            unitOfMeasure = "";
		}
		public Dimension(com.priravik.rate.Dimension o)
		{		
            unitOfMeasure = "";
            height = o.getHeight();
			width = o.getWidth();
			volume = o.getVolume();
			length = o.getLength();
			// A null unit on the external object leaves the empty string set above.
			if (o.getUnitOfMeasure() != null)
				this.unitOfMeasure = System.String.Copy(o.getUnitOfMeasure());
            
		}

        /// <summary>
        /// member variable MUST be non-null
        /// </summary>
        /// <param name="o"></param>
        public Dimension(Dimension o)
        {
            unitOfMeasure = "";

            height = o.height;
            width = o.width;
            volume = o.volume;
            length = o.length;
            // String.Copy throws ArgumentNullException when given null, which is why the source's
            // unit must be set.
            unitOfMeasure = System.String.Copy(o.unitOfMeasure);
        }
		public virtual com.priravik.rate.Dimension toExternal()
		{
			com.priravik.rate.Dimension x = new com.priravik.rate.Dimension();
			x.setHeight(height);
			x.setWidth(width);
			x.setVolume(volume);
			x.setLength(length);
			// safeStringCopy turns a null unit into an empty string, so the external object never
			// receives a null unit from here.
			x.setUnitOfMeasure(safeStringCopy(unitOfMeasure));
			return x;
		}
	}
}

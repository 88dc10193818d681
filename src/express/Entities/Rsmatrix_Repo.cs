/*
 * Extends Rsmatrix_dtl with an array of rate scale names. The copy constructor reuses the source's
 * array reference and sets none of the inherited fields itself.
 */
using System;
using com.ms.vjsharp.cor;
using com.priravik.rate;

namespace com.priravik.rate.express.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class Rsmatrix_Repo : Rsmatrix_dtl, java.io.Serializable
	{
		private string[] ratescales;
		
		public virtual string[] getRatescales()
		{
			return ratescales;
		}
		
		public virtual void setRatescales(string[] _ratescales)
		{
			ratescales = _ratescales;
		}
		
		public Rsmatrix_Repo()
		{
		}
		
		public Rsmatrix_Repo(Rsmatrix_Repo value)
		{
			this.setRatescales(value.getRatescales());
		}
	}
}

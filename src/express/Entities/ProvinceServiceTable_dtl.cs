/*
 * Holds one province's service settings as plain fields: a code and name, an HST eligibility flag
 * and percentage, a rate region and fifteen rate scale names. Each field is read and written
 * through its own virtual getter and setter. The copy constructor duplicates an instance by
 * passing each of the twenty getters' results to the matching setter. Nothing is validated or
 * derived, and values are stored exactly as given.
 */
namespace com.priravik.rate.express.Entities
{

using Serializable = java.io.Serializable;

/// <summary>
/// An instance made with the default constructor starts with null strings, a '\0' flag and a zero
/// percentage until its setters are called.
/// </summary>
public class ProvinceServiceTable_dtl : Serializable
{
	/// <summary>
	/// Field serialVersionUID </summary>
	private const long serialVersionUID = 1;

	/// <summary>
	/// Field standardOvernightRatescaleName </summary>
	private string standardOvernightRatescaleName;

	/// <summary>
	/// Field standardOvernightLetterRatescaleName </summary>
	private string standardOvernightLetterRatescaleName;

	/// <summary>
	/// Field provinceCode </summary>
	private string provinceCode;

	/// <summary>
	/// Field provinceName </summary>
	private string provinceName;
	
	/// <summary>
	/// Field p1RateScaleName </summary>
	private string p1RateScaleName;
	
	/// <summary>
	/// Field cpkRateScaleName </summary>
	private string cpkRateScaleName;
	
	/// <summary>
	/// Field olRateScaleName </summary>
	private string olRateScaleName;
	
	/// <summary>
	/// Field foRateScaleName </summary>
	private string foRateScaleName;
	
	/// <summary>
	/// Field fpRateScaleName </summary>
	private string fpRateScaleName;
	
	/// <summary>
	/// Field flRateScaleName </summary>
	private string flRateScaleName;

	/// <summary>
	/// Field hstEligibleFlag </summary>
	private char hstEligibleFlag;
	
	/// <summary>
	/// Field hstPercentage </summary>
	private short hstPercentage;

	/// <summary>
	/// Field rateRegion </summary>
	private string rateRegion;

	/// <summary>
	/// Field esRateScaleName </summary>
	private string esRateScaleName;
	
	/// <summary>
	/// Field epRateScaleName </summary>
	private string epRateScaleName;
	
	/// <summary>
	/// Field elRateScaleName </summary>
	private string elRateScaleName;
	
	/// <summary>
	/// Field f1AARateScaleName </summary>
	private string f1AARateScaleName;
	
	/// <summary>
	/// Field flDDRateScaleName </summary>
	private string flDDRateScaleName;
	
	/// <summary>
	/// Field flADRateScaleName </summary>
	private string flADRateScaleName;
	
	/// <summary>
	/// Field flDARateScaleName </summary>
	private string flDARateScaleName;

	/// <summary>
	/// Each accessor pair, this one and the ones below, only returns or overwrites its own field.
	/// No accessor trims, checks or changes any other field.
	/// </summary>
	public virtual string getProvinceCode()
	{
		return provinceCode;
	} 

	public virtual void setProvinceCode(string _provinceCode)
	{
		provinceCode = _provinceCode;
	}

	public virtual string getProvinceName()
	{
		return provinceName;
	} 

	public virtual void setProvinceName(string _provinceName)
	{
		provinceName = _provinceName;
	}

	public virtual string getP1RateScaleName()
	{
		return p1RateScaleName;
	} 

	public virtual void setP1RateScaleName(string _p1RateScaleName)
	{
		p1RateScaleName = _p1RateScaleName;
	}

	public virtual string getCpkRateScaleName()
	{
		return cpkRateScaleName;
	} 

	public virtual void setCpkRateScaleName(string _cpkRateScaleName)
	{
		cpkRateScaleName = _cpkRateScaleName;
	}

	public virtual string getOlRateScaleName()
	{
		return olRateScaleName;
	} 

	public virtual void setOlRateScaleName(string _olRateScaleName)
	{
		olRateScaleName = _olRateScaleName;
	}

	public virtual string getFoRateScaleName()
	{
		return foRateScaleName;
	} 

	public virtual void setFoRateScaleName(string _foRateScaleName)
	{
		foRateScaleName = _foRateScaleName;
	}

	public virtual string getFpRateScaleName()
	{
		return fpRateScaleName;
	} 

	public virtual void setFpRateScaleName(string _fpRateScaleName)
	{
		fpRateScaleName = _fpRateScaleName;
	}

	public virtual string getFlRateScaleName()
	{
		return flRateScaleName;
	} 

	public virtual void setFlRateScaleName(string _flRateScaleName)
	{
		flRateScaleName = _flRateScaleName;
	}

	/// <summary>
	/// The flag is stored as a single char, and nothing limits it to particular values.
	/// </summary>
	public virtual char getHstEligibleFlag()
	{
		return hstEligibleFlag;
	} 

	public virtual void setHstEligibleFlag(char _hstEligibleFlag)
	{
		hstEligibleFlag = _hstEligibleFlag;
	}

	/// <summary>
	/// The percentage is a short, so it is a whole number from -32768 to 32767. No scaling is
	/// applied here.
	/// </summary>
	public virtual short getHstPercentage()
	{
		return hstPercentage;
	} 

	public virtual void setHstPercentage(short _hstPercentage)
	{
		hstPercentage = _hstPercentage;
	}

	public virtual string getRateRegion()
	{
		return rateRegion;
	} 

	public virtual void setRateRegion(string _rateRegion)
	{
		rateRegion = _rateRegion;
	}

	public virtual string getEsRateScaleName()
	{
		return esRateScaleName;
	} 

	public virtual void setEsRateScaleName(string _esRateScaleName)
	{
		esRateScaleName = _esRateScaleName;
	}

	public virtual string getEpRateScaleName()
	{
		return epRateScaleName;
	} 

	public virtual void setEpRateScaleName(string _epRateScaleName)
	{
		epRateScaleName = _epRateScaleName;
	}

	public virtual string getElRateScaleName()
	{
		return elRateScaleName;
	} 

	public virtual void setElRateScaleName(string _elRateScaleName)
	{
		elRateScaleName = _elRateScaleName;
	}

	public virtual string getF1AARateScaleName()
	{
		return f1AARateScaleName;
	} 

	public virtual void setF1AARateScaleName(string _f1AARateScaleName)
	{
		f1AARateScaleName = _f1AARateScaleName;
	}

	public virtual string getFlDDRateScaleName()
	{
		return flDDRateScaleName;
	} 

	public virtual void setFlDDRateScaleName(string _flDDRateScaleName)
	{
		flDDRateScaleName = _flDDRateScaleName;
	}

	public virtual string getFlADRateScaleName()
	{
		return flADRateScaleName;
	} 

	public virtual void setFlADRateScaleName(string _flADRateScaleName)
	{
		flADRateScaleName = _flADRateScaleName;
	}

	public virtual string getFlDARateScaleName()
	{
		return flDARateScaleName;
	} 

	public virtual void setFlDARateScaleName(string _flDARateScaleName)
	{
		flDARateScaleName = _flDARateScaleName;
	}

	/// <summary>
	/// Constructor
	/// </summary>
	public ProvinceServiceTable_dtl()
	{
	}

	/// <summary>
	/// Copies all twenty fields through the getters and setters. A subclass that overrides either
	/// runs its own version during the copy, before its own constructor body. Strings are shared,
	/// not duplicated. A null argument fails with a NullReferenceException at the first getter
	/// call. Any new field needs its own line here, or copies will leave it at its default.
	/// </summary>
	public ProvinceServiceTable_dtl(ProvinceServiceTable_dtl value)
	{
		setProvinceCode(value.getProvinceCode());
		setProvinceName(value.getProvinceName());
		setP1RateScaleName(value.getP1RateScaleName());
		setCpkRateScaleName(value.getCpkRateScaleName());
		setOlRateScaleName(value.getOlRateScaleName());
		setFoRateScaleName(value.getFoRateScaleName());
		setFpRateScaleName(value.getFpRateScaleName());
		setFlRateScaleName(value.getFlRateScaleName());
		setHstEligibleFlag(value.getHstEligibleFlag());
		setHstPercentage(value.getHstPercentage());
		setRateRegion(value.getRateRegion());
		setEsRateScaleName(value.getEsRateScaleName());
		setEpRateScaleName(value.getEpRateScaleName());
		setElRateScaleName(value.getElRateScaleName());
		setF1AARateScaleName(value.getF1AARateScaleName());
		setFlDDRateScaleName(value.getFlDDRateScaleName());
		setFlADRateScaleName(value.getFlADRateScaleName());
		setFlDARateScaleName(value.getFlDARateScaleName());
		// The two standard overnight names are copied last. Order does not matter, because each
		// setter writes only its own field.
		setStandardOvernightRatescaleName(value.getStandardOvernightRatescaleName());
		setStandardOvernightLetterRatescaleName(value.getStandardOvernightLetterRatescaleName());
	}

	public virtual void setStandardOvernightRatescaleName(string standardOvernightRatescaleName)
	{
		this.standardOvernightRatescaleName = standardOvernightRatescaleName;
	}

	public virtual string getStandardOvernightRatescaleName()
	{
		return standardOvernightRatescaleName;
	}

	/// <summary>
	/// Like the other setters, this one accepts null or empty names without complaint.
	/// </summary>
	public virtual void setStandardOvernightLetterRatescaleName(string standardOvernightLetterRatescaleName)
	{
		this.standardOvernightLetterRatescaleName = standardOvernightLetterRatescaleName;
	}

	public virtual string getStandardOvernightLetterRatescaleName()
	{
		return standardOvernightLetterRatescaleName;
	}


	/// <summary>
	/// Returns a shallow copy. Every field is a string or a value type, so the copy shares no
	/// changeable state with the source.
	/// </summary>
	public object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}

	/// <summary>
	/// Uses the base description, which gives the type name rather than any field values.
	/// </summary>
	public override string ToString()
	{
		return base.ToString();
	}
}
}

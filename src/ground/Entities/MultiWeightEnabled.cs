namespace com.priravik.rate.ground.Entities
{
	using System;
	
	
	/// <summary> Entity Class representing data in the file multi_weight_enabled
	/// 
	/// </summary>
	public class MultiWeightEnabled:System.Object, java.io.Serializable
	{
		
		/// <summary>Getter method for accountNumber.
		/// 
		/// </summary>
		/// <returns> a String
		/// </returns>
		virtual public System.String getAccountNumber()
		{
			return accountNumber;
		}
		
		
		/// <summary>Setter method for accountNumber.
		/// 
		/// </summary>
		/// <param name="_accountNumber">a String
		/// </param>
		virtual public void  setAccountNumber(System.String _accountNumber)
		{
			accountNumber = _accountNumber;
		}
		
		private System.String accountNumber;
		
		// conforming to Java Bean naming conventions
		//This is required, apparently, by Eclipse and Java standards
		private const long serialVersionUID = 1L;
		
		/// <summary> Default Constructor for MultiWeightEnabled
		/// 
		/// </summary>
		public MultiWeightEnabled()
		{
		}
		
		/// <summary> Copy Constructor for MultiWeightEnabled
		/// 
		/// </summary>
		public MultiWeightEnabled(MultiWeightEnabled value)
		{
			setAccountNumber(value.getAccountNumber());
		}
		
		/// <summary>
		/// Matches by account number only; a null account number on this object throws.
		/// </summary>
		public virtual bool equals(MultiWeightEnabled value)
		{
			if (!getAccountNumber().Equals(value.getAccountNumber()))
				return false;
			return true;
		}
	}
}

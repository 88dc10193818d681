/*
 * Turns one tilde-separated text record into a Surcharge_AKHI entity. The static dllImport splits
 * the line on '~' with MAX_NUMBER_OF_FIELDS as the limit, then parses the first six pieces as
 * integers in a fixed order. The helper passed to the constructor is only stored, and dllImport
 * does not use it.
 */
using System;
using Microsoft.VisualJ.Runtime;

namespace com.priravik.rate.express.DataAccess
{
	[UidGenerator(1,0,4)]
	[com.ms.vjsharp.cor.JavaSignature("MjsMETOw0EABD/IqMD04lf6AYAOiAMoEhL8qkUtXD9uyIMIEEOslMLaUaWigGcHiAAB7VoJWcrIIkHHK/4o2jTQemPBsAMUOanqVNu+bcXoFAUAHESlwQflLuGy8ROnUKo9HyqmtnxObsSUUYkguKpKAIG2Zix+TwBiU0D5E2z3vhCS1QpjatTH7cVNqqKUHKOptquEkOk2cvnewmTZL0ws9zGG/yB/fpbTUzFs1aAHoAvHaPY8rjZ+0Ka7da7kv895vrk+0aeTxN7H7vr4GgJ9MK/wU/9HenR0N9oKKgofFfE3x5o6TfMd2Lfdutk1QzJ5/HJeysvxH/odiVRMOylrCwhGssJgK+NOk2jd/rq1z/T5l5BZipMedRm+JV8Z/I=")]
	public class Surcharge_AKHIDataAccess
	{
		public Surcharge_AKHIDataAccess(com.priravik.rate.service.DataAccessHelper helper) : base()
		{
			this.helper = null;
			this.helper = helper;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The copy is shallow, so it shares the same helper object as the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return (base.MemberwiseClone());
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		private com.priravik.rate.service.DataAccessHelper helper;
		/// <summary>
		/// dllImport pads each record to this many fields.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 6;

		// Record fields: surchargeCode~productCode~surchargeAmount~discountWaiverPercent~perPoundRuralCharge~perPoundMetroCharge~productWaiverPercent...
		public static Entities.Surcharge_AKHI dllImport(System.String line)
		{
			// Indexes 0 through 5 are read below, so the split result must hold at least six
			// entries for the parsing to succeed.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Surcharge_AKHI entity = new Entities.Surcharge_AKHI();
			// The columns are parsed with Text.parseInt in fixed positions, from surchargeCode at
			// index 0 to perPoundMetroCharge at index 5. Moving a column in the file means
			// changing its index here.
			entity.setSurchargeCode(com.priravik.rate.util.Text.parseInt(fields[0]));
			entity.setProductCode(com.priravik.rate.util.Text.parseInt(fields[1]));
			entity.setSurchargeAmount(com.priravik.rate.util.Text.parseInt(fields[2]));
			entity.setDiscountWaiverPercent(com.priravik.rate.util.Text.parseInt(fields[3]));
			entity.setPerPoundRuralCharge(com.priravik.rate.util.Text.parseInt(fields[4]));
			entity.setPerPoundMetroCharge(com.priravik.rate.util.Text.parseInt(fields[5]));
			return entity;
		}
	}
}

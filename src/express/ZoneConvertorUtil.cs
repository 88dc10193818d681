/*
 * Static predicates that classify a shipment by its origin and destination state codes and by its
 * internal service type number. The state checks test for "PR", "AK" or "HI" by exact string
 * equality and divide moves into inbound or southbound, outbound or northbound, and intra. The
 * service checks match fixed sets of integer codes in switch statements. Nothing is stored, and
 * each method depends only on its arguments.
 */
using System;
using Microsoft.VisualJ.Runtime;

namespace com.priravik.rate.express
{
	[UidGenerator(1,0,4)]
	[com.ms.vjsharp.cor.JavaSignature("MjsMETOwzM1an00QFDKl9mZkbfkyrLQQCLsxExwuO9F1Gui4N23VC3+CEvlmy516/baI/Ng8tRgwbgpfkGrCmABSYEleGgEeli9ZYl+WdTWE0c0NO0Jd11C9YulzaeAvH7TdMEnvBmjzVUN3aWeRvTQa4dNFuyyJM253Hmrq02DFSnp0qpZoJ/ntEKJOZWG+R2XjmbvfA4zvpsZeJhora67aPwVRBzU4BA95XIigMTKMOe6gLPb2WUDj209bJ/X5riam0w7vzt5KDXorXN2Z0qOMOEkv3MwKDslMayn238rT85XJT3U1SCwh4+07f3WZCX22cYZ1uRx9pqQl1+9+kkXWOj09FPERjSyY7B0fLi2YnskLNtmcVIHOKsprqKTZGiORpcqc9H//i59ddS2NYp/nCXz6fJ0B2uUvrKZulOymzvSQHlc1mg/aF1zgPeEfpHBRFJGF+WQe7VWxrOP7rLne/hjuG6olYimSdZpvOcbnwHr5tHukvZD9uLt3n9H6BMX8LJ7lbM7/44qLyZnKLZjEooEGDH8rk7BL1+ASOh8QiMOwg4ehkU+b7sO/yDEcZMzjbo+LX5xPmZwdwlXOXQ+6ZnPrRVSSzsi2yEurbtIdpARc9l6tkFRJBejTvtGft94HXgeb7SEMW13FOrpBqoSkHEg+sBagVUHnp++XnSVkPamJ4E8ySB1RaA/LOTuunHZlfIOgHiVG2ojXQ0c0ZaYAWWT1f7SvjHj5TRu")]
	public class ZoneConvertorUtil
	{
		public ZoneConvertorUtil() : base()
		{
		}
		public static bool southbound_PR(System.String originState, System.String destState)
		{
			// The two nested ifs act as a single AND. The result is true only when the origin is
			// not "PR" and the destination is "PR", so a PR-to-PR move returns false here and is
			// covered by intra_PR instead.
			if (!com.ms.vjsharp.lang.StringImpl.equals(originState, "PR"))
			if (com.ms.vjsharp.lang.StringImpl.equals(destState, "PR"))
				return (true);
			return (false);
		}
		public static bool northbound_PR(System.String originState, System.String destState)
		{
			// True only for origin "PR" with a destination other than "PR".
			if (com.ms.vjsharp.lang.StringImpl.equals(originState, "PR"))
			if (!com.ms.vjsharp.lang.StringImpl.equals(destState, "PR"))
				return (true);
			return (false);
		}
		public static bool inbound_AK(System.String originState, System.String destState)
		{
			// Same pattern as southbound_PR: true when the origin is not "AK" and the destination
			// is "AK".
			if (!com.ms.vjsharp.lang.StringImpl.equals(originState, "AK"))
			if (com.ms.vjsharp.lang.StringImpl.equals(destState, "AK"))
				return (true);
			return (false);
		}
		public static bool outbound_AK(System.String originState, System.String destState)
		{
			// True when the origin is "AK" and the destination is not; inbound_AK, outbound_AK and
			// intra_AK never hold together.
			if (com.ms.vjsharp.lang.StringImpl.equals(originState, "AK"))
			if (!com.ms.vjsharp.lang.StringImpl.equals(destState, "AK"))
				return (true);
			return (false);
		}
		public static bool intra_AK(System.String originState, System.String destState)
		{
			// Both ends must be "AK"; a move with only one end in AK is handled by inbound_AK or
			// outbound_AK.
			if (com.ms.vjsharp.lang.StringImpl.equals(originState, "AK"))
			if (com.ms.vjsharp.lang.StringImpl.equals(destState, "AK"))
				return (true);
			return (false);
		}
		public static bool inbound_HI(System.String originState, System.String destState)
		{
			// True when the origin is not "HI" and the destination is "HI".
			if (!com.ms.vjsharp.lang.StringImpl.equals(originState, "HI"))
			if (com.ms.vjsharp.lang.StringImpl.equals(destState, "HI"))
				return (true);
			return (false);
		}
		public static bool outbound_HI(System.String originState, System.String destState)
		{
			// True when the origin is "HI" and the destination is not.
			if (com.ms.vjsharp.lang.StringImpl.equals(originState, "HI"))
			if (!com.ms.vjsharp.lang.StringImpl.equals(destState, "HI"))
				return (true);
			return (false);
		}
		public static bool intra_HI(System.String originState, System.String destState)
		{
			// Both ends must be "HI".
			if (com.ms.vjsharp.lang.StringImpl.equals(originState, "HI"))
			if (com.ms.vjsharp.lang.StringImpl.equals(destState, "HI"))
				return (true);
			return (false);
		}
		public static bool intra_PR(System.String originState, System.String destState)
		{
			// Both ends must be "PR".
			if (com.ms.vjsharp.lang.StringImpl.equals(originState, "PR"))
			if (com.ms.vjsharp.lang.StringImpl.equals(destState, "PR"))
				return (true);
			return (false);
		}
		public static bool isItPRShipment(System.String originState, System.String destState)
		{
			// Any move touching PR counts here, including PR to PR. The result is true exactly
			// when one of southbound_PR, northbound_PR or intra_PR is true.
			if (com.ms.vjsharp.lang.StringImpl.equals(originState, "PR"))
				return (true);
			if (com.ms.vjsharp.lang.StringImpl.equals(destState, "PR"))
				return (true);
			return (false);
		}
		public static bool isItFreightService(int internalSvcType)
		{
			// Codes 11, 12 and 17 return true. Any other value, including zero or negative ones,
			// falls out of the switch and returns false.
			switch (internalSvcType)
			{
				case 11:
				case 12:
				case 17:
					return (true);
			}
			return (false);
		}
		public static bool isItPakService(int internalSvcType)
		{
			// Codes 2, 9 and 18 match; none of them appears in the freight or first overnight
			// sets.
			switch (internalSvcType)
			{
				case 2:
				case 9:
				case 18:
					return (true);
			}
			return (false);
		}
		public static bool isItFirstOvernightService(int internalSvcType)
		{
			// Six codes match. The code sets in the three service checks do not overlap, so a
			// given code is at most one of freight, pak or first overnight.
			switch (internalSvcType)
			{
				case 13:
				case 14:
				case 24:
				case 61:
				case 62:
				case 66:
					return (true);
			}
			return (false);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return (base.MemberwiseClone());
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}

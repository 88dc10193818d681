/*
 * Converts integer amounts from a rate table's currency into the currency they are rated in, using
 * a ratio table and a currency list that all instances share. Setting either currency calls
 * refresh. If the table currency is in ncuList, refresh picks EUR and the ratio keyed by that
 * currency plus EUR; otherwise it keeps the table currency with ratio 1. getRatedValue then
 * divides amounts by that ratio.
 */
using System;
using System.Collections;
namespace com.priravik.rate.express
{
	
	using RatingException = com.priravik.rate.RatingException;
	using Logger = com.priravik.rate.logging.Logger;
	using Text = com.priravik.rate.util.Text;
	
	public class CurrencyConverterUtil
	{
		
		private static Logger logger = Logger.getLogger(typeof(CurrencyConverterUtil).FullName);
		
		/// <summary>
		/// The ratio is stored scaled by 1,000,000, and 1 means no conversion. It keeps that value
		/// until refresh runs.
		/// </summary>
		public long ratedRatio = 1;
		public System.String tableCurrency = "";
		public System.String ratedCurrency = "";
		
		/// <summary>
		/// The constructors fill this table and ncuList when either one is null, so later instances
		/// reuse them.
		/// </summary>
		public static Hashtable currencyConversionRatios;
		public static ArrayList ncuList;
		
		public static bool initialized = false;
		
		/// <summary>
		/// This constructor copies the table currency into both currencies but does not call
		/// refresh, so ratedRatio stays 1 until a setter or refresh is called.
		/// </summary>
		public CurrencyConverterUtil(InternationalRateWork irw)
		{
			if (irw != null && irw.rateTableCurrencyCode != null)
			{
				tableCurrency = irw.rateTableCurrencyCode;
				ratedCurrency = irw.rateTableCurrencyCode;
			}
			if (currencyConversionRatios == null || ncuList == null)
				initConversionRatios();
		}
		
		public CurrencyConverterUtil()
		{
			if (currencyConversionRatios == null || ncuList == null)
				initConversionRatios();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		private void  initConversionRatios()
		{
			if (!initialized)
			{
				currencyConversionRatios = new Hashtable();
				ncuList = new ArrayList();
				
				ncuList.Add("AUS");
				ncuList.Add("BFR");
				ncuList.Add("DFL");
				ncuList.Add("DMK");
				ncuList.Add("DRA");
				ncuList.Add("ESC");
				ncuList.Add("FFR");
				ncuList.Add("FIM");
				ncuList.Add("IRL");
				ncuList.Add("LFR");
				ncuList.Add("LIT");
				ncuList.Add("PTS");
				
				currencyConversionRatios.Add("AUSEUR", "13760300");
				currencyConversionRatios.Add("BFREUR", "40339900");
				currencyConversionRatios.Add("DFLEUR", "2203710");
				currencyConversionRatios.Add("DMKEUR", "1955830");
				currencyConversionRatios.Add("DRAEUR", "340750000");
				currencyConversionRatios.Add("ESCEUR", "200482000");
				currencyConversionRatios.Add("FFREUR", "6559570");
				currencyConversionRatios.Add("FIMEUR", "5945730");
				currencyConversionRatios.Add("IRLEUR", "787564");
				currencyConversionRatios.Add("LFREUR", "40339900");
				currencyConversionRatios.Add("LITEUR", "1936270000");
				currencyConversionRatios.Add("PTSEUR", "166386000");
			}
		}
		
		/// <summary>
		/// refresh overwrites the passed value at once, setting ratedCurrency to EUR or to the
		/// table currency.
		/// </summary>
		public virtual void  setRatedCurrency(System.String rCurrency)
		{
			ratedCurrency = rCurrency;
			refresh();
		}
		
		public virtual System.String getRatedCurrency()
		{
			return ratedCurrency;
		}
		
		public virtual void  setTableCurrency(System.String tCurrency)
		{
			tableCurrency = tCurrency;
			refresh();
		}
		
		public virtual System.String getTableCurrency()
		{
			return tableCurrency;
		}
		
		public virtual long getCurrencyExchange()
		{
			return ExpressRounding.round(ratedRatio, 6, "null");
		}
		
		public virtual long getRatedValue(long tableValue)
		{
			if (ratedRatio == 1)
			{
				return tableValue;
			}
			else
			{
				// For example, 33500 FFR with ratio 6559570 gives 33500000000 / 6559570 = 5107.04,
				// which becomes 5107. The multiplication overflows a long once tableValue passes
				// about 9.2 trillion.
				long tempValue = tableValue * 1000000;
				long newValue = 0;
				double quotent = (double) tempValue / ratedRatio;
				// Adding 0.5 before Floor rounds halves upward, including for negatives: -2.5
				// becomes -2.
				tempValue = (long) (System.Math.Floor(quotent + 0.5));
				newValue = tempValue;
				logger.debug("Converted value " + tableValue + " " + tableCurrency + " to " + newValue + " " + ratedCurrency + " using ratio " + ratedRatio);
				return newValue;
			}
		}
		
		public virtual bool isNCU()
		{
			if (ncuList.Contains(tableCurrency))
				return true;
			return false;
		}
		
		public virtual void  refresh()
		{
			if (isNCU())
			{
				ratedCurrency = "EUR";
				// Every ncuList entry has a key made of the entry plus EUR, so this lookup finds a
				// ratio string to parse.
				ratedRatio = Text.parseLong(""+currencyConversionRatios[tableCurrency + ratedCurrency]);
			}
			else
			{
				ratedCurrency = tableCurrency;
				ratedRatio = 1;
			}
		}
		
		/// <summary>
		/// Each setTableCurrency call recomputes the ratio before the value is converted; for
		/// example, 5820 IRL with 787564 prints 7390.
		/// </summary>
		public static void  main(System.String[] args)
		{
			CurrencyConverterUtil ccu = new CurrencyConverterUtil();
			
			ccu.setRatedCurrency("EUR");
			ccu.setTableCurrency("FFR");
			System.Console.Out.WriteLine("" + ccu.getRatedValue(33500));
			
			ccu.setTableCurrency("IRL");
			System.Console.Out.WriteLine("" + ccu.getRatedValue(5820));
			
			ccu.setTableCurrency("AUS");
			System.Console.Out.WriteLine("" + ccu.getRatedValue(16000));
			
			ccu.setTableCurrency("AUS");
			System.Console.Out.WriteLine("" + ccu.getRatedValue(20000));
		}
	}
}

/*
 * Parses command-line arguments against option specs given to the constructor. Each spec is a
 * name, an optional ':' and type letter, and an optional leading '!' that marks the option
 * required; the constructor splits the specs into three parallel arrays with the same index.
 * getOptions matches each argument to a spec and converts any value that follows it. It then fills
 * defaults for absent optional options and returns a Hashtable, or returns null after printing
 * every problem to standard error.
 */
namespace com.priravik.rate.util {
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;

	public class GetOpt : System.Object {
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public new System.String[] optionName;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public new int[] optionType;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public new bool[] optionRequired;

		/// <summary>
		/// Linear search that returns the index of the first exact match, or -1 when there is none.
		/// </summary>
		private new int findOptionName(System.String name) {
			for (int i = 0; i < optionName.Length; i++) {
				if (com.ms.vjsharp.lang.StringImpl.equals(optionName[i],
					name)) return i;
			}
			return -1;
		}

		public new virtual java.util.Hashtable getOptions(
			System.String[] args) {
			java.util.Hashtable retVal = new java.util.Hashtable();
			bool ok = true;
			for (int i = 0; i < args.Length; i++) {
				System.String name = args[i];
				// Strips any number of leading dashes, so -int and --int both become int; an
				// argument made only of dashes stays unchanged.
				for (int j = 0; j < StringImpl.length(name); j++) {
					if (StringImpl.charAt(name, j) != '-') {
						name = StringImpl.substring(name, j);
						break;
					}
				}
				int ixOptionName = findOptionName(name);
				// Unknown options, and options whose value is missing, are reported and skipped
				// without consuming a value, so parsing continues and the next argument is itself
				// read as an option name.
				if (ixOptionName < 0) {
					java.lang.System.err.println("option '" + name +
						"' unrecognized.");
					ok = false;
					continue;
				}
				int t = optionType[ixOptionName];
				// Types s, i, f, d and l take the next argument as their value; when no argument
				// is left, the option is reported instead of reading past the end of the array.
				if ((t == 's' || t == 'i' || t == 'f' || t == 'd' || t == 'l') &&
					i + 1 >= args.Length) {
					java.lang.System.err.println("option '" + name +
						"' needs a value.");
					ok = false;
					continue;
				}
				switch (optionType[ixOptionName]) {
					case 115
						/* 's' */:
						retVal.put(name, args[++i]);
						break;

					case 105
						/* 'i' */:
						retVal.put(name, new java.lang.Integer(Text.parseInt(
							args[++i])));
						break;

					case 102
						/* 'f' */:
						retVal.put(name, new java.lang.Float(Text.parseDouble(
							args[++i])));
						break;

					case 100
						/* 'd' */:
						retVal.put(name, new java.lang.Float(Text.parseDouble(
							args[++i])));
						break;

					case 108
						/* 'l' */:
						retVal.put(name, new java.lang.Long(Text.parseLong(
							args[++i])));
						break;

					case 98
						/* 'b' */:
						retVal.put(name, new java.lang.Boolean(true));
						break;
				}
			}
			// Second pass over the specs: a missing required option is an error, while a missing
			// optional one gets an empty string, zero or false by its type, so callers can read
			// every key.
			for (int i = 0; i < optionName.Length; i++) {
				System.String name = optionName[i];
				bool present = retVal.containsKey(optionName[i]);
				if (optionRequired[i]) {
					if (!present) {
						java.lang.System.err.println("option '" +
							optionName[i] + "' must be set.");
						ok = false;
					}
				}
				else {
					if (!present) {
						switch (optionType[i]) {
							case 115
								/* 's' */:
								retVal.put(name, "");
								break;

							case 105
								/* 'i' */:
								retVal.put(name, new java.lang.Integer(0));
								break;

							case 102
								/* 'f' */:
								retVal.put(name, new java.lang.Float(0.0f));
								break;

							case 100
								/* 'd' */:
								retVal.put(name, new java.lang.Float(0.0));
								break;

							case 108
								/* 'l' */:
								retVal.put(name, new java.lang.Long(0));
								break;

							case 98
								/* 'b' */:
								retVal.put(name, new java.lang.Boolean(false));
								break;
						}
					}
				}
			}
			// All problems are reported before the method gives up. For example, with the specs in
			// main, the args --string abc --int 5 yield string abc, int 5 and defaults for the
			// rest, while leaving out --string returns null.
			if (ok) return retVal;
			return null;
		}

		public GetOpt(System.String[] options) {
			optionName = new System.String[options.Length];
			optionType = new int[options.Length];
			optionRequired = new bool[options.Length];
			for (int i = 0; i < options.Length; i++) {
				System.String option = options[i];
				// For example, !string:s gives the name string, type 's' and required; boolean
				// with no colon gives the name boolean, type 'b' (98) and optional.
				if (StringImpl.charAt(option, 0) == '!') {
					optionRequired[i] = true;
					option = StringImpl.substring(option, 1);
				}
				else {
					optionRequired[i] = false;
				}
				int j = StringImpl.indexOf(option, ':');
				if (j >= 0) {
					optionName[i] = StringImpl.substring(option, 0, j);
					// The type letter is stored as its character code, which getOptions compares
					// against the letters s, i, f, d, l and b.
					optionType[i] = StringImpl.charAt(option, j + 1);
				}
				else {
					optionName[i] = option;
					optionType[i] = 98;
				}
			}
		}

		public static new void main(System.String[] args) {
			GetOpt o;
			java.util.Map m;
			System.String[] options = new System.String[6];
			options[0] = "!string:s";
			options[1] = "float:f";
			options[2] = "double:d";
			options[3] = "int:i";
			options[4] = "long:l";
			options[5] = "boolean";
			o = new GetOpt(options);
			m = o.getOptions(args);
			if (m != null)
				java.lang.System.@out.println("map returned: " + m.ToString());
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override System.String ToString() {
			return ObjectImpl.jloToString(this);
		}
	}
}

/*
 * Writes Java source for a generated class whose static convertXToString methods render objects of
 * a given package as indented XML-like text. The constructor fixes the output package, the class
 * name and the target file path, and seeds objectsToPrint with the fully qualified names of the
 * requested classes. printPrinterMethod inspects one sample object by reflection and emits one
 * converter; when a getter returns a package type or an array of one, that type is queued unless
 * objectsPrinted or objectsToPrint already holds it. Header, printer methods and footer must be
 * written to the stream in that order, since the footer closes the class body.
 */
using System;
using com.ms.vjsharp.@lang;
using com.ms.vjsharp.cor;
using java.io;
using java.lang.reflect;
using java.util;
namespace com.priravik.rate.util
{
	public class ClassXMLGenerator
	{
		private System.String generatedPkgName = "";
		private System.String generatedShortClassName = "";
		private System.String generatedFilename = "";
		/// <summary>
		/// The default is the two characters backslash and n, not a line break: it is pasted inside
		/// string literals of the generated code, where it becomes a newline escape.
		/// </summary>
		private System.String newline = "\\n";
		/// <summary>
		/// Fully qualified names of classes still needing a converter; printPrinterMethod appends
		/// to it as it finds nested types.
		/// </summary>
		private ArrayList objectsToPrint = new ArrayList();
		private ArrayList objectsPrinted = new ArrayList();
		public ClassXMLGenerator(System.String pkgName, System.String classNames, System.String genSrcDir, System.String genPkgName, System.String genClassName, System.String nl)
		{
			generatedPkgName = genPkgName;
			generatedShortClassName = genClassName;
			// For example, genSrcDir "out", genPkgName "a.b" and genClassName "Gen" give
			// "out/a/b/Gen.java".
			generatedFilename = genSrcDir + "/" + charSub('.', '/', generatedPkgName + "." + generatedShortClassName) + ".java";
			if (nl != null)
				newline = nl;
			// classNames is a comma list of short names, each prefixed with pkgName, so "Rate,Fee"
			// with pkgName "p" queues "p.Rate" and "p.Fee".
			StringTokenizer st = new StringTokenizer(classNames, ",");
			while (st.hasMoreTokens())
				objectsToPrint.add(pkgName + "." + st.nextToken());
		}
		/// <exception cref="java.io.IOException">Thrown: java/io/IOException</exception>
		public virtual void printPrinterMethod(System.Object o, System.String packageName, FileOutputStream fos)
		{
			// The emitted method name comes from the runtime class of o, so o must be a non-null
			// instance of the class being converted.
			System.String cls = getShortClassName(ObjectImpl.getClass(o).getName());
			fos.write(StringImpl.getBytes("  public static String convert" + cls + "ToString(" + cls + " o, String fieldName, int level) {\n"));
			// The CreditCard converter always returns only an empty CreditCard element, ignoring
			// fieldName and the object's getters.
			if (cls.Equals("CreditCard"))
				fos.write(StringImpl.getBytes("    return indent(level) + openingTag(\"CreditCard\") + closingTag(\"CreditCard\");\n"));
			else
			{
				// The generated method returns an empty element for a null object; otherwise it
				// opens an element named fieldName and raises level, so nested values indent one
				// step further.
				fos.write(StringImpl.getBytes("    if (o == null) return indent(level) + openingTag(fieldName) + closingTag(fieldName);\n"));
				fos.write(StringImpl.getBytes("    String s = indent(level) + openingTag(fieldName) +\"" + newline + "\";\n"));
				fos.write(StringImpl.getBytes("    level++;\n"));
				Method[] meths = ObjectImpl.getClass(o).getMethods();
				// Only public methods whose names start with "get" are visited, minus the four
				// excluded names; each becomes one child element, and a return type that matches
				// no branch below only produces a skipping comment in the output.
				for (int i = 0; i < meths.Length; i++)
					if (StringImpl.startsWith(meths[i].getName(), "get") &&
						false == StringImpl.equals(meths[i].getName(), "getClass") &&
						false == StringImpl.equals(meths[i].getName(), "getBytes") &&
						false == StringImpl.equals(meths[i].getName(), "getChars") &&
						false == StringImpl.equals(meths[i].getName(), "getBoolean"))
					{
						// Drops the "get" prefix, so getAmount yields the element name "Amount".
						System.String methodShortName = StringImpl.substring(meths[i].getName(), 3);
						java.lang.Class retType = meths[i].getReturnType();
						if (null == retType)
						{
							continue;
						}
						// A String getter is written as its raw value inside the element, with the
						// literal text NULL when it returns null.
						if (StringImpl.equals(retType.getName(), "java.lang.String"))
						{
							fos.write(StringImpl.getBytes("    s += indent(level) + openingTag(\"" + methodShortName + "\");\n"));
							fos.write(StringImpl.getBytes("    if (o." + meths[i].getName() + "() == null)\n      s += \"NULL\";\n"));
							fos.write(StringImpl.getBytes("    else\n      s += o." + meths[i].getName() + "();"));
							fos.write(StringImpl.getBytes("    s += closingTag(\"" + methodShortName + "\") + \"" + newline + "\";\n"));
						}
						else if (StringImpl.equals(retType.getName(), "boolean")			||
								 StringImpl.equals(retType.getName(), "char")				||
								 StringImpl.equals(retType.getName(), "byte")				||
								 StringImpl.equals(retType.getName(), "short")				||
								 StringImpl.equals(retType.getName(), "int")				||
								 StringImpl.equals(retType.getName(), "long")				||
								 StringImpl.equals(retType.getName(), "float")				||
								 StringImpl.equals(retType.getName(), "double")	)
							fos.write(StringImpl.getBytes("    s += indent(level) + openingTag(\"" + methodShortName + "\") + String.valueOf(o." + meths[i].getName() + "()) + closingTag(\"" + methodShortName + "\") + \"" + newline + "\";\n"));
						else if (StringImpl.startsWith(retType.getName(), packageName))
						{
							// A getter returning a class from the target package is rendered by
							// calling that class's own converter at the current level, and the
							// class is queued so its converter gets generated too.
							fos.write(StringImpl.getBytes("    s += convert" + getShortClassName(retType.getName()) + "ToString(o." + meths[i].getName() + "(), \"" + methodShortName + "\", level);\n"));
							if ((objectsPrinted.contains(retType.getName()) == false)	&&
								 objectsToPrint.contains(retType.getName()) == false)
								objectsToPrint.add(retType.getName());
						}
						else if (StringImpl.startsWith(retType.getName(), "[L" + packageName))
						{
							// Object array names look like "[Lp.Fee;": getShortClassName gives
							// "Fee;", and dropping the last character gives "Fee", the converter
							// to call for each element.
							System.String varCls = getShortClassName(retType.getName());
							varCls = StringImpl.substring(varCls, 0, StringImpl.length(varCls) - 1);
							// A null array gives an empty element and a zero-length array an
							// element holding EMPTY; otherwise each element is rendered by its
							// converter under the getter's element name, one after another with no
							// wrapping element.
							fos.write(StringImpl.getBytes("    if (o." + meths[i].getName() + "() == null)\n      s += indent(level) + openingTag(\"" + methodShortName + "\") + closingTag(\"" + methodShortName + "\")+ \"" + newline + "\";\n"));
							fos.write(StringImpl.getBytes("    else if (o." + meths[i].getName() + "().length < 1)\n      s += indent(level) + openingTag(\"" + methodShortName + "\") + \"EMPTY\" + closingTag(\"" + methodShortName + "\")+ \"" + newline + "\";\n"));
							fos.write(StringImpl.getBytes("    else {\n"));
							fos.write(StringImpl.getBytes("      for (int i = 0; i < o." + meths[i].getName() + "().length; i++) {\n"));
							fos.write(StringImpl.getBytes("        s += convert" + varCls + "ToString(o." + meths[i].getName() + "()[i], \"" + methodShortName + "\", level);\n"));
							fos.write(StringImpl.getBytes("      }\n"));
							fos.write(StringImpl.getBytes("    }\n"));
							// Cuts the leading "[L" and the trailing ";" from "[Lp.Fee;", leaving
							// "p.Fee" to queue in the same form the constructor uses.
							System.String nextCls = StringImpl.substring(retType.getName(), 2, StringImpl.length(retType.getName()) - 1);
							if ((objectsPrinted.contains(nextCls)	== false)	&&
								 objectsToPrint.contains(nextCls)	== false)
								objectsToPrint.add(nextCls);	
						}
						else if (StringImpl.startsWith(retType.getName(), "[Ljava.lang.String"))
						{
							// String arrays follow the same null and EMPTY rules, and each null
							// element is written as an empty element.
							fos.write(StringImpl.getBytes("    if (o." + meths[i].getName() + "() == null)\n      s += indent(level) + openingTag(\"" + methodShortName + "\") + closingTag(\"" + methodShortName + "\")+ \"" + newline + "\";\n"));
							fos.write(StringImpl.getBytes("    else if (o." + meths[i].getName() + "().length < 1)\n      s += indent(level) + openingTag(\"" + methodShortName + "\") + \"EMPTY\" + closingTag(\"" + methodShortName + "\")+ \"" + newline + "\";\n"));
							fos.write(StringImpl.getBytes("    else {\n"));
							fos.write(StringImpl.getBytes("      for (int i = 0; i < o." + meths[i].getName() + "().length; i++) {\n"));
							fos.write(StringImpl.getBytes("        if (o." + meths[i].getName() + "()[i] == null)\n          s += indent(level) + openingTag(\"" + methodShortName + "\") + closingTag(\"" + methodShortName + "\")+ \"" + newline + "\";\n"));
							fos.write(StringImpl.getBytes("        else\n          s += indent(level) + openingTag(\"" + methodShortName + "\") + o." + meths[i].getName() + "()[i] + closingTag(\"" + methodShortName + "\")+ \"" + newline + "\";\n"));
							fos.write(StringImpl.getBytes("      }\n"));
							fos.write(StringImpl.getBytes("    }\n"));
						}
						else if (StringImpl.equals(retType.getName(), "[Z") ||
								 StringImpl.equals(retType.getName(), "[B") ||
								 StringImpl.equals(retType.getName(), "[C") ||
								 StringImpl.equals(retType.getName(), "[D") ||
								 StringImpl.equals(retType.getName(), "[F") ||
								 StringImpl.equals(retType.getName(), "[I") ||
								 StringImpl.equals(retType.getName(), "[J") ||
								 StringImpl.equals(retType.getName(), "[S"))
						{
							// These are the JVM array names for boolean, byte, char, double,
							// float, int, long and short arrays; each element is written by string
							// concatenation of its value.
							fos.write(StringImpl.getBytes("    if (o." + meths[i].getName() + "() == null)\n      s += indent(level) + openingTag(\"" + methodShortName + "\") + closingTag(\"" + methodShortName + "\")+ \"" + newline + "\";\n"));
							fos.write(StringImpl.getBytes("    else if (o." + meths[i].getName() + "().length < 1)\n      s += indent(level) + openingTag(\"" + methodShortName + "\") + \"EMPTY\" + closingTag(\"" + methodShortName + "\")+ \"" + newline + "\";\n"));
							fos.write(StringImpl.getBytes("    else {\n"));
							fos.write(StringImpl.getBytes("      for (int i = 0; i < o." + meths[i].getName() + "().length; i++) {\n"));
							fos.write(StringImpl.getBytes("        s += indent(level) + openingTag(\"" + methodShortName + "\") + o." + meths[i].getName() + "()[i] + closingTag(\"" + methodShortName + "\")+ \"" + newline + "\";\n"));
							fos.write(StringImpl.getBytes("      }\n"));
							fos.write(StringImpl.getBytes("    }\n"));
						}
						else
							fos.write(StringImpl.getBytes("    // skipping " + meths[i].getName() + "\n"));
					}
				// Restores level before the closing tag, so the closing tag lines up with the
				// opening one.
				fos.write(StringImpl.getBytes("    level--;\n"));
				fos.write(StringImpl.getBytes("    s += indent(level) + closingTag(fieldName) + \"\\n\"\n;"));
				fos.write(StringImpl.getBytes("    return s;\n"));
			}
			fos.write(StringImpl.getBytes("  }\n\n"));
		}
		/// <exception cref="java.io.IOException">Thrown: java/io/IOException</exception>
		private void printClassHeader(System.String packageName, FileOutputStream fos)
		{
			// The generated class imports packageName.*, so the converters can name the target
			// classes by their short names.
			fos.write(StringImpl.getBytes("package " + generatedPkgName + ";\n\n"			+
										 "import " + packageName + ".*;\n\n"				+
										 "public class " + generatedShortClassName + " {\n\n"	));
		}
		/// <exception cref="java.io.IOException">Thrown: java/io/IOException</exception>
		private void printClassFooter(FileOutputStream fos)
		{
			// The emitted indent adds two spaces per level, so level 3 yields six spaces.
			fos.write(StringImpl.getBytes("  private static String indent(int level) {\n"));
			fos.write(StringImpl.getBytes("    String s = \"\";\n"));
			fos.write(StringImpl.getBytes("    for (int i = 0; i < level; i++) {\n"));
			fos.write(StringImpl.getBytes("      s += \"  \";\n"));
			fos.write(StringImpl.getBytes("    }\n"));
			fos.write(StringImpl.getBytes("    return s;\n"));
			fos.write(StringImpl.getBytes("  }\n\n"));
			fos.write(StringImpl.getBytes("  private static String openingTag(String tag) {\n"));
			fos.write(StringImpl.getBytes("    return \"<\" + tag + \">\";"));
			fos.write(StringImpl.getBytes("  }\n\n"));
			fos.write(StringImpl.getBytes("  private static String closingTag(String tag) {\n"));
			fos.write(StringImpl.getBytes("    return \"</\" + tag + \">\";"));
			fos.write(StringImpl.getBytes("  }\n\n"));
			fos.write(StringImpl.getBytes("}\n"));
		}
		private System.String getShortClassName(System.String longClassName)
		{
			// Keeps everything after the last dot, so "a.b.Fee" gives "Fee"; a name with no dot
			// comes back whole, because lastIndexOf gives -1.
			return StringImpl.substring(longClassName, StringImpl.lastIndexOf(longClassName, ".") + 1);
		}
		private System.String getPackageName(System.String longClassName)
		{
			// Keeps everything before the last dot, so "a.b.Fee" gives "a.b".
			return StringImpl.substring(longClassName, 0, StringImpl.lastIndexOf(longClassName, "."));
		}
		private System.String charSub(char oldChar, char newChar, System.String value)
		{
			// Replaces every occurrence, so charSub('.', '/', "a.b.Gen") gives "a/b/Gen".
			char[] charArray = StringImpl.toCharArray(value);
			for (int i = 0; i < charArray.Length; i++)
				if (charArray[i] == oldChar)
					charArray[i] = newChar;
			return StringImpl.createString(charArray);
		}
		[JavaFlags(4227077)]
		/// <exception cref="java.lang.CloneNotSupportedException">Thrown: java/lang/CloneNotSupportedException</exception>
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}

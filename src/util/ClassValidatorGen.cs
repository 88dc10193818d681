/*
 * Writes Java source for a validator class by reflecting over C# types. printGeneratedClass opens
 * one output file, writes the header, then drains a queue of class names. For each name it creates
 * an instance, and printInitializerMethod emits a validate method that passes string properties
 * through sv.securityCheck and calls the validate method of each same-package property type,
 * queuing those types. The two lists are instance state, so classes handled by one call are
 * skipped by any later call on the same object.
 */
namespace com.priravik.rate.util
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Text;
	
	public partial class ClassValidatorGen
	{
		private System.String generatedSrcDir = "";
		private System.String generatedClassName = "";
		/// <summary>
		/// Pending full type names, taken from the front; a name is queued only when it is in
		/// neither list.
		/// </summary>
		private System.Collections.ArrayList objectsToInit = new System.Collections.ArrayList();
		/// <summary>
		/// Full names of types whose validate method is already written; checking it stops repeats
		/// and endless loops when types refer to each other.
		/// </summary>
		private System.Collections.ArrayList objectsAlreadyInited = new System.Collections.ArrayList();
		
		public ClassValidatorGen(System.String generatedSrcDir, System.String generatedClassName)
		{
			this.generatedClassName = generatedClassName;
			this.generatedSrcDir = generatedSrcDir;
		}
		
		/// <summary>Writes the string to the stream using the default encoding</summary>
		private static void write(System.IO.FileStream fos, System.String s)
		{
			byte[] bytes = System.Text.Encoding.Default.GetBytes(s);
			fos.Write(bytes, 0, bytes.Length);
		}
		
		private void printClassHeader(System.String generatedClassName, System.String generatedPackageName, System.String packageName, System.IO.FileStream fos)
		{
			string s_tempget = "package " + generatedPackageName + ";\n\n" + "/*\n" + " * This class is generated: do not modify!\n" + " * See " + this.GetType().FullName + " for generator code. \n" + " */\n\n\n" + "import " + packageName + ".*;\n\n" ;

			write(fos, s_tempget);

			write(fos, "import java.util.ArrayList;\n\n");
			
			write(fos, "public class " + generatedClassName + " {\n\n");

			write(fos, " StringValidator sv;\n");

			// The generated class keeps the StringValidator it is built with, and every generated
			// validate method calls securityCheck on it.
			write(fos, " public "+generatedClassName+"(StringValidator sv1){\n\t\t" +
				"sv = sv1;\n}\n\n");
			
		}
		
		private void printClassFooter(System.IO.FileStream fos)
		{
			write(fos, "}\n");
		}
		
		private void printInitializerMethod(System.Object o, System.String packageName, System.IO.FileStream fos)
		{
			// The method is named after the short type name, for example validateFoo for
			// com.x.Foo.
			System.String className = getShortClassName(o.GetType().FullName);
			
			write(fos, "\tpublic void validate" + className + "(" + className + " o) {\n");
			write(fos, "\t\tif (o == null) return;\n");
			
			System.Reflection.MethodInfo[] m = o.GetType().GetMethods();
			for (int methodNum = 0; methodNum < m.Length; methodNum++)
			{
				System.Reflection.MethodInfo method = m[methodNum];
				// Only public methods named set... with one parameter are handled, each paired
				// with every public method named get plus the same suffix; a setter of a handled
				// type with no matching getter writes nothing.
				if (method.Name.StartsWith("set"))
				{
					System.String getterToLookFor = "get" + method.Name.Substring(3);
					System.Reflection.ParameterInfo[] parameters = method.GetParameters();
					if (parameters.Length == 1)
					{
						System.Type parameterType = parameters[0].ParameterType;
						// Array types get a JVM-style name, so the checks below can tell arrays by
						// prefix: a string[] parameter becomes "[LSystem.String;" and Foo[]
						// becomes "[Lcom.x.Foo;".
						System.String parameterTypeClassName = parameterType.IsArray ? "[L" + parameterType.GetElementType().FullName + ";" : parameterType.FullName;
						
						if (parameterTypeClassName.Equals("System.String"))
						{
							for (int innerMethodNum = 0; innerMethodNum < m.Length; innerMethodNum++)
							{
								System.Reflection.MethodInfo innerMethod = m[innerMethodNum];
								if (innerMethod.Name.Equals(getterToLookFor))
								{
									// In the generated code, a non-null, non-empty value is
									// checked with the key "<full type name>.<property>", such as
									// "com.x.Foo.Name" for setName; if securityCheck returns "",
									// the property is set to "".
									write(fos, "\t\tif(o." + innerMethod.Name + "()!=null && !\"\".equalsIgnoreCase(o." + innerMethod.Name + "())){\n");
									write(fos, "\t\tif(\"\".equalsIgnoreCase(sv.securityCheck( \""+o.GetType().FullName + "." + method.Name.Substring( 3 )+"\",o."+innerMethod.Name+"()))){\n");
									write(fos, "\t\to." + method.Name + "(\"\");\n" +
										"\t}\n");
									write(fos, "\t\t}\n");
								}
							}
						}
						else if (parameterTypeClassName.StartsWith(packageName))
						{
							for (int innerMethodNum = 0; innerMethodNum < m.Length; innerMethodNum++)
							{
								System.Reflection.MethodInfo innerMethod = m[innerMethodNum];
								if (innerMethod.Name.Equals(getterToLookFor))
								{
									// Same-package properties recurse through the target type's
									// own validate method, which returns at once on null.
									write(fos, "\t\tvalidate" + getShortClassName(parameterTypeClassName) + "(o." + innerMethod.Name + "());\n");
									if (!objectsAlreadyInited.Contains(parameterTypeClassName) && !objectsToInit.Contains(parameterTypeClassName)) objectsToInit.Add(parameterTypeClassName);
								}
							}
						}
						else if (parameterTypeClassName.StartsWith("[L" + packageName))
						{
							// Removes the leading "[L" and the trailing ';', so "[Lcom.x.Foo;"
							// becomes "com.x.Foo", the name queued for its own method.
							parameterTypeClassName = parameterTypeClassName.Substring(2, (parameterTypeClassName.Length) - (2 + 1));
							for (int innerMethodNum = 0; innerMethodNum < m.Length; innerMethodNum++)
							{
								System.Reflection.MethodInfo innerMethod = m[innerMethodNum];
								if (innerMethod.Name.Equals(getterToLookFor))
								{
									write(fos, "\t\tif (o." + innerMethod.Name + "() != null) {\n");
									write(fos, "\t\t\tfor (int i = 0; i < o." + innerMethod.Name + "().length; i++) {\n");
									write(fos, "\t\t\t\tvalidate" + getShortClassName(parameterTypeClassName) + "(o." + innerMethod.Name + "()[i]);\n");
									write(fos, "\t\t\t}\n");
									write(fos, "\t\t}\n");
									if (!objectsAlreadyInited.Contains(parameterTypeClassName) && !objectsToInit.Contains(parameterTypeClassName)) objectsToInit.Add(parameterTypeClassName);
								}
							}
						}
						else if (parameterTypeClassName.Equals("[LSystem.String;"))
						{
							for (int innerMethodNum = 0; innerMethodNum < m.Length; innerMethodNum++)
							{
								System.Reflection.MethodInfo innerMethod = m[innerMethodNum];
								if (innerMethod.Name.Equals(getterToLookFor))
								{
									write(fos, "\t\tif (o." + innerMethod.Name + "() != null) {\n");
									write(fos, "\t\t\tfor (int i = 0; i < o." + innerMethod.Name + "().length; i++) {\n");
									write(fos, "\t\tif(o." + innerMethod.Name + "()[i]!=null && !\"\".equalsIgnoreCase(o."+innerMethod.Name+"()[i])){\n");
									// Unlike single strings, each non-empty array element is
									// replaced by whatever securityCheck returns.
									write(fos, "\t\t\t\tif (o." + innerMethod.Name + "()[i] != null) o." + innerMethod.Name + "()[i] = sv.securityCheck(\"" + o.GetType().FullName + "."+method.Name.Substring(3)+"\",o."+innerMethod.Name+"()[i]);\n");
									write(fos, "\t\t\t}\n");
									write(fos, "\t\t\t}\n");
									write(fos, "\t\t}\n");
								}
							}
						}
						/*
						* Ignore arrays of primitive type.  For now.
						*/
						else
							write(fos, "\t\t// skipping " + method.Name + "\n");
						
					}
				}
			}
			// Every validate method ends here; a parameter type not matched above, such as int,
			// leaves only a "// skipping" line.
			write(fos, "\treturn;\n");
			write(fos, "\t}\n\n");
			// Recorded after writing, so a type queued again while its own method was being
			// written is dropped when printGeneratedClass reaches it.
			objectsAlreadyInited.Add(o.GetType().FullName);
		}
		
		private System.String getShortClassName(System.String longClassName)
		{
			// "com.x.Foo" gives "Foo"; a name without a dot comes back whole, since LastIndexOf
			// returns -1.
			return longClassName.Substring(longClassName.LastIndexOf(( System.Char ) "."[ 0 ] ) + 1);
		}
		
		/// <summary>Replacement for replace on a single character</summary>
		private System.String charSub(char oldChar, char newChar, System.String value)
		{
			System.String newString 			= "";
			System.Text.StringBuilder strBuild 	= new System.Text.StringBuilder();
			
			// Works on a copy of the characters; for example, charSub('.', '/', "com.x.gen") gives
			// "com/x/gen".
			char[] charArray = value.ToCharArray();
			for (int i = 0; i < charArray.Length; i++)
					if (charArray[i] == oldChar) 
					charArray[i] = newChar;
			

			for (int indx=0; indx<charArray.Length; indx++) 
				strBuild.Append(charArray[indx]);
			
			newString = strBuild.ToString();
			return newString;
		}		

		/// <summary>
		/// Writes &lt;genDir&gt;/&lt;package path&gt;/&lt;genClass&gt;.java: the header, one validate method for
		/// the named class and for every class of its package reached from it, then the footer.
		/// A genClass without a package goes into the package of the validated class.
		/// </summary>
		public virtual void printGeneratedClass(System.String className)
		{
			// For "com.x.Foo" the package is "com.x"; it is both the import in the header and the
			// prefix that decides which property types are followed.
			System.String packageName = className.LastIndexOf('.') < 0 ? "" : className.Substring(0, className.LastIndexOf('.'));
			System.String generatedPackageName = generatedClassName.LastIndexOf('.') < 0 ? packageName : generatedClassName.Substring(0, generatedClassName.LastIndexOf('.'));
			System.String shortName = getShortClassName(generatedClassName);
			System.String dir = generatedSrcDir + "/" + charSub('.', '/', generatedPackageName);
			// Creates the package directory and any missing parents; the .java file is then
			// created or overwritten.
			System.IO.Directory.CreateDirectory(dir);
			System.IO.FileStream fos = new System.IO.FileStream(dir + "/" + shortName + ".java", System.IO.FileMode.Create);
			try
			{
				printClassHeader(shortName, generatedPackageName, packageName, fos);
				objectsToInit.Add(className);
				while (objectsToInit.Count > 0)
				{
					System.String name = (System.String) objectsToInit[0];
					objectsToInit.RemoveAt(0);
					if (objectsAlreadyInited.Contains(name))
						continue;
					// Names are resolved with Type.GetType, which throws when the type cannot be
					// found, and Activator.CreateInstance needs a public parameterless
					// constructor.
					System.Type type = System.Type.GetType(name, true);
					printInitializerMethod(System.Activator.CreateInstance(type), packageName, fos);
				}
				printClassFooter(fos);
			}
			finally
			{
				// The stream is closed even when generation fails, leaving whatever was written so
				// far in the file.
				fos.Close();
			}
		}
		
		public static void main(System.String[] args)
		{
			GetOpt arg = new GetOpt(new System.String[]{"!className:s", "!genDir:s", "!genClass:s"});
			java.util.Hashtable v = arg.getOptions(args);
			
			// A null option table prints the usage line and generates nothing.
			if (v == null)
			{
				System.Console.Out.WriteLine("Usage: java com.priravik.rate.util.ClassValidateGen" + " -className <class to generate a scrubber for>" + " -genDir <path where source should be generated>" + " -genClass <name of class to be generated>");
				return ;
			}
			
			System.String className = (System.String) v.get("className");
			System.String generatedSrcDir = (System.String) v.get("genDir");
			System.String generatedClassName = (System.String) v.get("genClass");
			
			ClassValidatorGen initializerGen = new ClassValidatorGen(generatedSrcDir, generatedClassName);
			
			initializerGen.printGeneratedClass(className);
		}
	}
}

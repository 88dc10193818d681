using System;
using System.Collections;

namespace com.priravik.rate.ground.dao
{
	
	using Logger = com.priravik.rate.logging.Logger;
	
	public partial class DataAccessHelper:com.priravik.rate.service.DataAccessHelper
	{
		private System.String dbUrl;
		private System.String dbUser;
		private System.String dbPwd;
		private System.String dbDriver;
		private System.String helperType = "ascii";
		
		/// <summary>
		/// Static, so one pool of connections is shared by every helper instance. It is created by
		/// the pooling constructor only.
		/// </summary>
		private static ArrayList stack = null; // connection pool
		private const int maxPool = 5;
		
		private static System.Object StackSync = new System.Object();

		private static Logger logger = Logger.getLogger(typeof(DataAccessHelper).FullName);

		private bool neverClose = false;

		public Hashtable classCache = new Hashtable();
		private System.String dataAccessPackageName = null;
		private bool onlineMode = false;
		
		public virtual System.String getHelperType()
		{
			return helperType;
		}

		public virtual void  setHelperType(System.String value)
		{
			this.helperType = value;
		}

		public virtual void  setDataAccessPackageName(System.String value)
		{
			this.dataAccessPackageName = value;
		}

		public virtual System.String getDataAccessPackageName()
		{
			return dataAccessPackageName;
		}

		public virtual void  setOnlineMode(bool value)
		{
			this.onlineMode = value;
		}

		public virtual bool getOnlineMode()
		{
			return onlineMode;
		}

		/// <summary>
		/// Makes the data access object of the given class name for this helper. The class is taken
		/// from dataAccessPackageName, or when that is unset from the helper type: the flat-file
		/// package for "ascii", the database package otherwise. A table the database package has no
		/// class for (ground extra service, clearance entry fee waiver) is read from its flat file.
		/// Classes found are kept in classCache.
		/// </summary>
		public virtual System.Object getDataAccess(System.String className)
		{
			System.String packageName = dataAccessPackageName;
			if (packageName == null)
				packageName = helperType.Equals("ascii") ? "com.priravik.rate.ground.dao.file" : "com.priravik.rate.ground.dao.sybase";
			System.String fullName = packageName + "." + className;
			System.Type type;
			lock (classCache)
			{
				type = (System.Type) classCache[fullName];
				if (type == null)
				{
					type = typeof(DataAccessHelper).Assembly.GetType(fullName);
					if (type == null)
						type = typeof(DataAccessHelper).Assembly.GetType("com.priravik.rate.ground.dao.file." + className);
					if (type == null)
						throw new com.priravik.rate.RatingException(208, "Unable to access Ground data: no class " + fullName);
					classCache[fullName] = type;
				}
			}
			return System.Activator.CreateInstance(type, new System.Object[] { this });
		}

		// The Connection Pool works well for single threaded applications, in the
		// case of multi-threaded, please override getConnection and implement your
		// own access to the connection pool. A synchronized object factory or pool.
		
		/// <exception cref="java.sql.SQLException">java.sql.SQLException</exception>
		public virtual java.sql.Connection getConnection()
		{
			java.sql.Connection c = null;
			lock (DataAccessHelper.StackSync)
			{
				if (stack.Count > 0)
				{
					c = (java.sql.Connection) stack[0];
					stack.RemoveAt(0);
				}
				else
				{
					// probably not released, create a new one
					c = getNewConnection();
				}
			}
			return c;
		}
		
		/// <summary>
		/// Opens a new connection to the helper's database url with its user and password.
		/// </summary>
		/// <exception cref="java.sql.SQLException">java.sql.SQLException</exception>
		public virtual java.sql.Connection getNewConnection()
		{
			return java.sql.DriverManager.getConnection(dbUrl, dbUser, dbPwd);
		}
		
		/// <summary>
		/// A null connection is ignored. Nothing here caps the pool at maxPool or stops the same
		/// connection being added twice.
		/// </summary>
		public virtual void  putConnection(java.sql.Connection c)
		{
			lock (DataAccessHelper.StackSync)
			{
				if (c != null)
				{
					stack.Add(c);
				}
			}
		}

		/**
		* @param dataDirectory		the data table(s) source directory
		* @param cache				the associated cache to be used
		* @param dbDriver			the OLEDB or JDBC driver to be used
		* @param dbUrl				the database full URL
		* @param dbUser				the database user name
		* @param dbPwd				the database user password
		* @param neverClose			true: keep the connection open in case of pguser new connections
		*							false: open and close the connection
		*/
		public DataAccessHelper(System.String dataDirectory, com.priravik.rate.cache.Cache cache, System.String dbDriver, System.String dbUrl, System.String dbUser, System.String dbPwd, bool neverClose):base(dataDirectory, cache)
		{
			
			this.dbDriver = dbDriver;
			this.dbUrl = dbUrl;
			this.dbUser = dbUser;
			this.dbPwd = dbPwd;
			this.neverClose = neverClose;

			lock (StackSync)
			{
				if (stack == null)
				{
					stack = new ArrayList();
				}
				// Filling is skipped only once the pool holds maxPool or more. A partly filled
				// pool gets up to another maxPool added, for example 3 plus 5 gives 8.
				if (stack.Count < maxPool)
				{
					for (int i = 0; i < maxPool; i++)
					{
						try
						{
							java.sql.Connection c = getNewConnection();
							if (c != null)
							{
								logger.debug("Adding connection #" + i);
								stack.Add(c);
							}
						}
						catch (java.sql.SQLException e)
						{
							// A failed connection is logged and skipped, so the pool can start
							// with fewer than maxPool connections, or none.
							logger.debug("could not get connection: " + e.getMessage());
						}
					}
				}
			}
		}

		/// <summary>
		/// This constructor leaves the connection settings unset and does not create or fill the
		/// pool.
		/// </summary>
		public DataAccessHelper(System.String dataDirectory, com.priravik.rate.cache.Cache cache):base(dataDirectory, cache)
		{
		}
		
		public virtual System.String getDbDriver()
		{
			return dbDriver;
		}

		public virtual void  setDbDriver(System.String dbDriver)
		{
			this.dbDriver = dbDriver;
		}

		public virtual System.String getDbPwd()
		{
			return dbPwd;
		}

		public virtual void  setDbPwd(System.String dbPwd)
		{
			this.dbPwd = dbPwd;
		}

		public virtual System.String getDbUrl()
		{
			return dbUrl;
		}

		public virtual void  setDbUrl(System.String dbUrl)
		{
			this.dbUrl = dbUrl;
		}

		public virtual System.String getDbUser()
		{
			return dbUser;
		}

		public virtual void  setDbUser(System.String dbUser)
		{
			this.dbUser = dbUser;
		}
    }
}

/*
 * Holds a DataAccessHelper supplied at construction; the class declares nothing beyond that
 * constructor.
 */
using System;
using java.util;
using java.io;
using java.sql;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express;

namespace com.priravik.rate.express.DataAccess
{
	
	public class Rsmatrix_RepoDataAccess:System.Object
	{
		private DataAccessHelper helper;
		
		public Rsmatrix_RepoDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
	}
}

/*
 * Maps smartpost hub detail records between a data file and HubDetail entities through the
 * file-access base class. The constructor fills four parallel arrays with one slot per field
 * position, names the entity class, and then calls findSetMethods and findGetMethods. load,
 * importText, save and exportText all build the same path under the helper's data directory. Each
 * passes that path to the base-class overload that takes a path, wrapping or unwrapping the
 * HubDetailCollection's list.
 */
using System;
using java.lang;
using java.io;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.smartpost.dao;
using com.priravik.rate.smartpost.Entities;
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.dao.file;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao.file
{
	[JavaInterfaces("1;com/priravik/rate/smartpost/dao/HubDetailDataAccessInterface;")]
	public class HubDetailDataAccess : FileDataAccessBase, HubDetailDataAccessInterface
	{
		public HubDetailDataAccess(com.priravik.rate.ground.dao.DataAccessHelper dah)
			: base(dah)
		{
			// All four arrays below are indexed by field position and must keep length 10, in step
			// with this count. For example, position 3 pairs hub_postal_cd, hubZip, type 1 and
			// default "0".
			this.defined_field_count = 10;
			this.sql_field_names = new System.String[10];
			this.sql_field_names[0] = "hub_nm";

			this.sql_field_names[1] = "state_cd";

			this.sql_field_names[2] = "hub_id_cd";

			this.sql_field_names[3] = "hub_postal_cd";

			this.sql_field_names[4] = "hub_nbr";

			this.sql_field_names[5] = "location_id_cd";

			this.sql_field_names[6] = "abbr_hub_nm";

			this.sql_field_names[7] = "start_dt";

			this.sql_field_names[8] = "end_dt";

			this.sql_field_names[9] = "last_update_tmstp";

			this.java_field_names = new System.String[10];
			this.java_field_names[0] = "hubName";

			this.java_field_names[1] = "stateCode";

			this.java_field_names[2] = "hubId";

			this.java_field_names[3] = "hubZip";

			this.java_field_names[4] = "hubNumber";

			this.java_field_names[5] = "locationId";

			this.java_field_names[6] = "hubAbbreviation";

			this.java_field_names[7] = "startDate";

			this.java_field_names[8] = "endDate";

			this.java_field_names[9] = "lastUpdate";

			this.field_types = new sbyte[10];
			this.field_types[0] = 4;

			this.field_types[1] = 4;

			this.field_types[2] = 4;

			// Only positions 3 and 4 use type 1, and they are also the only fields whose default
			// is "0" instead of an empty string.
			this.field_types[3] = 1;

			this.field_types[4] = 1;

			this.field_types[5] = 4;

			this.field_types[6] = 4;

			this.field_types[7] = 4;

			this.field_types[8] = 4;

			this.field_types[9] = 4;

			this.field_defaults = new System.String[10];
			this.field_defaults[0] = "";

			this.field_defaults[1] = "";

			this.field_defaults[2] = "";

			this.field_defaults[3] = "0";

			this.field_defaults[4] = "0";

			this.field_defaults[5] = "";

			this.field_defaults[6] = "";

			this.field_defaults[7] = "";

			this.field_defaults[8] = "";

			this.field_defaults[9] = "";

			this.entity_class = Class.FromType(typeof(com.priravik.rate.smartpost.Entities.HubDetail));
			
			// These calls run last, after every array and entity_class have been assigned.
			findSetMethods();
			findGetMethods();
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual HubDetailCollection load()
		{
			// If getDataDirectory returns "data", the path is "data/shared/smartpost_master_hub";
			// the other three methods build the identical string.
			System.String str = new System.Text.StringBuilder().Append(dah.getDataDirectory()).Append('/').Append("shared").Append("/smartpost_master_hub").ToString();
			HubDetailCollection localHubDetailCollection = new HubDetailCollection();
			// load(str) resolves to the base class overload that takes a path, and the list it
			// returns becomes the new collection's contents.
			localHubDetailCollection.setHubDetailList(load(str));

			return localHubDetailCollection;
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual HubDetailCollection importText()
		{
			System.String str = new System.Text.StringBuilder().Append(dah.getDataDirectory()).Append('/').Append("shared").Append("/smartpost_master_hub").ToString();
			HubDetailCollection localHubDetailCollection = new HubDetailCollection();
			localHubDetailCollection.setHubDetailList(importText(str));

			return localHubDetailCollection;
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void save(HubDetailCollection col)
		{
			System.String str = new System.Text.StringBuilder().Append(dah.getDataDirectory()).Append('/').Append("shared").Append("/smartpost_master_hub").ToString();
			save(col.getHubDetailList(), str);
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void exportText(HubDetailCollection col)
		{
			System.String str = new System.Text.StringBuilder().Append(dah.getDataDirectory()).Append('/').Append("shared").Append("/smartpost_master_hub").ToString();
			exportText(col.getHubDetailList(), str);
		}
	}
}

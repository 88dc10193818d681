/*
 * Holds one cached object with its id, a last-use value, a priority and a spooled flag. Apart from
 * the constructor, every member is a plain accessor, with no checks and no links between fields.
 */
using System;
namespace com.priravik.rate.service{
	
	[Serializable]
	public class ObjectCacheEntry
	{
		private System.String objectId;
		private long lastUse;
		private int priority;
		private bool spooled = false;
		private System.Object @object;
		
		public virtual long getLastUse()
		{
			return lastUse;
		}

		public virtual void  setLastUse(long lastUse)
		{
			this.lastUse = lastUse;
		}

		public virtual System.Object getObject()
		{
			return @object;
		}
		
		public virtual void  setObject(System.Object @object)
		{
			this.@object = @object;
		}
		
		public virtual System.String getObjectId()
		{
			return objectId;
		}
		
		public virtual void  setObjectId(System.String objectId)
		{
			this.objectId = objectId;
		}
		
		public virtual int getPriority()
		{
			return priority;
		}
		
		public virtual void  setPriority(int priority)
		{
			this.priority = priority;
		}
		
		public virtual bool isSpooled()
		{
			return spooled;
		}
		
		public virtual void  setSpooled(bool spooled)
		{
			this.spooled = spooled;
		}

        /// <summary>
        /// Sets each field to the value the runtime already gives it. A new entry therefore starts
        /// with a null id and object, lastUse and priority of zero, and spooled false.
        /// </summary>
        public ObjectCacheEntry()
        {
            this.objectId = null;
            this.lastUse = 0;
            this.priority = 0;
            this.spooled = false;
            this.@object = null;
        }
	}
}

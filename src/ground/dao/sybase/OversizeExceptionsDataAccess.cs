/*
 * Reads the oversize exception rows for one account from the oversize_exceptions table over a
 * connection borrowed from the helper. Both public methods run the same parameterized query and
 * build one OversizeExceptions entity per row into a collection, so an account with no rows yields
 * an empty collection. Each method closes its result set and statement and hands the connection
 * back to the helper in a finally block, whether the query succeeds or fails.
 */
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.Entities;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;

namespace com.priravik.rate.ground.dao.sybase
{
    [JavaInterfaces("1;com/priravik/rate/ground/dao/OversizeExceptionsDataAccessInterface;")]
    public class OversizeExceptionsDataAccess : OversizeExceptionsDataAccessInterface
    {
        /// <summary>
        /// Supplies connections through getConnection and takes them back through putConnection;
        /// this class never closes a connection itself.
        /// </summary>
        private DataAccessHelper helper;

        public OversizeExceptionsDataAccess(DataAccessHelper helper)
        {
            this.helper = null;
            this.helper = helper;
        }

        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual OversizeExceptionsCollection load(string accountNumber)
        {
            Connection connection = null;
            PreparedStatement preparedStatement = null;
            ResultSet resultSet = null;
            OversizeExceptionsCollection oversizeExceptionsCollection;
            try
            {
                connection = helper.getConnection();
                // The account number is bound as a parameter instead of being joined into the SQL
                // text. The four selected columns are read back by position 1 to 4 below.
                preparedStatement = connection.prepareStatement("select account_number,oversize_type,oversize_lbs,oversize_kg from oversize_exceptions WHERE account_number = ?");
                preparedStatement.setString(1, accountNumber);
                oversizeExceptionsCollection = new OversizeExceptionsCollection();
                resultSet = preparedStatement.executeQuery();
                OversizeExceptions oversizeExceptions = null;
                // Each row gets a new entity, added in the order the result set returns the rows;
                // with no ORDER BY, that order is left to the database.
                while (resultSet.next())
                {
                    oversizeExceptions = new OversizeExceptions();
                    oversizeExceptions.setAccountNumber(resultSet.getString(1));
                    oversizeExceptions.setOversizeType(resultSet.getString(2));
                    oversizeExceptions.setOversizeLbs(resultSet.getInt(3));
                    oversizeExceptions.setOversizeKg(resultSet.getInt(4));
                    oversizeExceptionsCollection.add(oversizeExceptions);
                }
            }
            catch (SQLException ex)
            {
                // Any SQLException, whether from connecting, preparing or reading, becomes
                // RatingException code 208 carrying the driver's message, and the finally block
                // still runs before it leaves.
                throw new RatingException(208, ((Throwable)ex).getMessage());
            }
            finally
            {
                // Closes in reverse order of opening: the result set, then the statement, then the
                // connection goes back to the helper. Close failures are swallowed so that one
                // failed close cannot skip the later steps or hide the exception already in
                // flight.
                if (resultSet != null)
                {
                    try
                    {
                        resultSet.close();
                    }
                    catch (SQLException ex2)
                    {
                    }
                }
                if (preparedStatement != null)
                {
                    try
                    {
                        ((Statement)preparedStatement).close();
                    }
                    catch (SQLException ex3)
                    {
                    }
                }
                // The connection goes back to the helper instead of being closed, and only when
                // getConnection actually returned one.
                if (connection != null)
                {
                    helper.putConnection(connection);
                }
            }
            // Reached only when the try block completed, so the collection is always assigned
            // here.
            return oversizeExceptionsCollection;
        }

        /// <summary>
        /// Same query, row mapping and cleanup as load, so for a given account both methods return
        /// collections with the same contents.
        /// </summary>
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual OversizeExceptionsCollection lookUpOverSizeExceptions(string accountNumber)
        {
            OversizeExceptionsCollection oversizeExceptionsCollection = new OversizeExceptionsCollection();
            Connection connection = null;
            PreparedStatement preparedStatement = null;
            ResultSet resultSet = null;
            OversizeExceptions oversizeExceptions;
            try
            {
                connection = helper.getConnection();
                preparedStatement = connection.prepareStatement("select account_number,oversize_type,oversize_lbs,oversize_kg from oversize_exceptions WHERE account_number = ?");
                preparedStatement.setString(1, accountNumber);
                oversizeExceptionsCollection = new OversizeExceptionsCollection();
                resultSet = preparedStatement.executeQuery();
                oversizeExceptions = null;
                while (resultSet.next())
                {
                    oversizeExceptions = new OversizeExceptions();
                    oversizeExceptions.setAccountNumber(resultSet.getString(1));
                    oversizeExceptions.setOversizeType(resultSet.getString(2));
                    oversizeExceptions.setOversizeLbs(resultSet.getInt(3));
                    oversizeExceptions.setOversizeKg(resultSet.getInt(4));
                    oversizeExceptionsCollection.add(oversizeExceptions);
                }
            }
            catch (SQLException ex)
            {
                throw new RatingException(208, ((Throwable)ex).getMessage());
            }
            finally
            {
                if (resultSet != null)
                {
                    try
                    {
                        resultSet.close();
                    }
                    catch (SQLException ex2)
                    {
                    }
                }
                if (preparedStatement != null)
                {
                    try
                    {
                        ((Statement)preparedStatement).close();
                    }
                    catch (SQLException ex3)
                    {
                    }
                }
                if (connection != null)
                {
                    helper.putConnection(connection);
                }
            }
            return oversizeExceptionsCollection;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}

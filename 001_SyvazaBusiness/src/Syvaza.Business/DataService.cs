/*
 * Reads Il and Ilce rows from the LAB_YETERLIK Oracle schema and returns them as DTO lists inside
 * response objects that carry a status. Each method opens its own connection from the configured
 * connection string, runs a fixed query ordered by Id, and maps column 0 to Id and column 1 to Ad.
 * Any exception is caught and reported as InvalidDatabase rather than thrown to the caller.
 */
using System;
using System.Configuration;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Oracle.ManagedDataAccess.Client;
using Syvaza.Core.Enumerations;
using Syvaza.Data;

namespace Syvaza.Business
{
    public class DataService : IDataService
    {
        /// <summary>
        /// Read when the service is constructed, so a missing "SyvazaDbContext" entry throws at
        /// construction rather than inside either method's try block.
        /// </summary>
        private readonly string _connectionString = ConfigurationManager.ConnectionStrings["SyvazaDbContext"].ConnectionString;

        public IlResponse GetIller(IlRequest request)
        {
            var response = new IlResponse();

            try
            {
                using (var connection = new OracleConnection(_connectionString))
                {
                    // Identifiers are double-quoted, which makes Oracle match their exact case.
                    const string query = @"SELECT LAB_YETERLIK.""Il"".""Id"", LAB_YETERLIK.""Il"".""Ad"" FROM LAB_YETERLIK.""Il"" ORDER BY LAB_YETERLIK.""Il"".""Id""";
                    
                    var command = new OracleCommand(query, connection);

                    connection.Open();

                    var reader = command.ExecuteReader();

                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // A NULL or non-integer value here throws, which sends control to the
                            // catch block.
                            var id = reader.GetInt32(0);
                            var ad = reader.GetString(1);

                            response.Items.Add(new IlDto()
                            {
                                Id = id,
                                Ad = ad
                            });
                        }
                    }

                    reader.Close();

                    response.Status = ResponseStatus.Success;

                    return response;
                }
            }
            catch (Exception)
            {
                // Items is not cleared, so it may still hold rows read before the failure.
                response.Status = ResponseStatus.InvalidDatabase;

                return response;
            }
        }

        public IlceResponse GetIlceler(IlceRequest request)
        {
            var response = new IlceResponse();

            try
            {
                using (var connection = new OracleConnection(_connectionString))
                {
                    const string query = @"SELECT LAB_YETERLIK.""Ilce"".""Id"", LAB_YETERLIK.""Ilce"".""Ad"" FROM LAB_YETERLIK.""Ilce"" WHERE LAB_YETERLIK.""Ilce"".""IlId"" = :ilId ORDER BY LAB_YETERLIK.""Ilce"".""Id""";

                    var command = new OracleCommand(query, connection);
                    // Binds to :ilId by name. If request is null, this throws inside the try and
                    // the method returns InvalidDatabase.
                    command.Parameters.Add(new OracleParameter("ilId", request.IlId));

                    connection.Open();

                    var reader = command.ExecuteReader();

                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            var id = reader.GetInt32(0);
                            var ad = reader.GetString(1);

                            response.Items.Add(new IlceDto()
                            {
                                Id = id,
                                Ad = ad
                            });
                        }
                    }

                    reader.Close();

                    response.Status = ResponseStatus.Success;

                    return response;
                }
            }
            catch (Exception)
            {
                // As in GetIller, an empty result still yields Success, so this status only
                // signals an exception.
                response.Status = ResponseStatus.InvalidDatabase;

                return response;
            }
        }
    }
}

/*
 * A user record as returned by the user web service; UserService.GetUser fills one by
 * deserializing the JSON response, and the parameterless constructor leaves every field at its
 * default.
 */
using System;

namespace lantavik.Services.Data
{
    public class EUser 
    {
        public Guid TrxID { get; set; }

        public Guid UserID { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string FullName { get; set; }

        /// <summary>
        /// Raw picture bytes; when filled from JSON, Json.NET reads a byte array from a base64
        /// string.
        /// </summary>
        public byte[] Piture { get; set; }

        public string Status { get; set; }

        public string SystemCode { get; set; }

        public Int32 Error_Code { get; set; }
  
        public string IS_NOT_PROFILE { get; set; }

        public EUser()
        {
        }

    }
}

/*
 * Returns an update pack as bytes: the caller sends an id and its version, the version is compared
 * with the first line of version.txt in the service's folder, and the whole of pack.pk is sent
 * back when the caller is behind. A one-byte array holding zero answers both an unmatched id and
 * an up-to-date caller.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Services;

namespace PicrossNetUpdate
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class PicrossNetUpdate : System.Web.Services.WebService
    {
        [WebMethod]
        public byte[] GetPack(string id, int version)
        {
            if (id == "YOUR_ACCESS_KEY")
            {
                string strWorkPath = Server.MapPath("");//Directorio actual
                int serverVersion = 0;

                StreamReader sRinfo = new StreamReader(strWorkPath + "\\version.txt");
                try
                {
                    // A null first line converts to zero, so only negative caller versions would
                    // then get the pack.
                    serverVersion = Convert.ToInt32(sRinfo.ReadLine());
                }
                finally
                {
                    sRinfo.Dispose();
                }

                // Example: with server version 5, a caller at 4 gets the pack, while one at 5 or 6
                // gets the single zero byte.
                if (version < serverVersion)
                {
                    FileStream fs = new FileStream(strWorkPath + "\\pack.pk", FileMode.Open, FileAccess.Read);
                    byte[] bArray = null;

                    try
                    {
                        // The buffer is sized from the file length so the pack goes back as one
                        // array.
                        bArray = new byte[fs.Length];
                        fs.Read(bArray, 0, bArray.Length);
                    }
                    finally
                    {
                        fs.Dispose();
                    }

                    return bArray;
                }
                else
                {
                    byte[] bArray = { 0 };
                    return bArray;
                }
            }
            else
            {
                byte[] bArray = { 0 };
                return bArray;
            }
        }

        public PicrossNetUpdate()
        {
        }
    }
}

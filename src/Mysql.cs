/*
 * Wraps MySQL access for a Windows Forms program: each query method makes sure a connection is
 * open through connect, runs one SQL statement, records an entry in the logging table through log,
 * then closes the connection through deconnect. connect builds its connection string from the
 * application configuration. In DEV it uses the machine's own IPv4 address; otherwise it uses the
 * primary configured string, retries timeouts once and then offers the secondary string. Errors
 * are not thrown back to callers: they are logged and shown in message boxes, and the methods
 * return an empty DataSet or 0. insdata keeps the new row's id in a field that lastid later checks
 * on the same object.
 */
using System;
using System.Linq;
using System.Data;
using System.Net;
using System.Net.Sockets;

//Pour la connexion à MySql
using MySql.Data.Common;
using MySql.Data.MySqlClient;

using System.Windows.Forms;
using System.Configuration;


namespace GestionCentreMontagePneus
{
    /// <summary>
    /// Each instance has its own connection and its own last inserted id, so lastid only sees
    /// inserts made through the same instance.
    /// </summary>
    public class Mysql
    {
        /// <summary>
        /// Every connect call replaces this with a new MySqlConnection. deconnect disposes it but
        /// leaves the field non-null with State Closed, which is what makes the next call
        /// reconnect.
        /// </summary>
        public MySqlConnection Connection;
        //Id créé par le dernier insdata de cet objet, que lastid rend
        private long dernierIdInsere;

        /// <summary>
        /// Returns nothing: success shows only as Connection.State == Open, which every caller
        /// checks before running its statement.
        /// </summary>
        public void connect()
        {

            // The secondary string is read only as a fallback, after two timeouts on the primary
            // and the user's agreement.
            ConnectionStringSettings _cStringDBprim = System.Configuration.ConfigurationManager.ConnectionStrings["cStringDBprim"];
            ConnectionStringSettings _cStringDBsec = System.Configuration.ConfigurationManager.ConnectionStrings["cStringDBsec"];

            // Only the value "DEV" selects the local build. The three db_loc settings are used
            // only on that path.
            string _env = System.Configuration.ConfigurationManager.AppSettings["env_util"];
            string _db_loc = System.Configuration.ConfigurationManager.AppSettings["db_loc"];
            string _user_db_loc = System.Configuration.ConfigurationManager.AppSettings["user_db_loc"];
            string _mdp_db_loc = System.Configuration.ConfigurationManager.AppSettings["mdp_db_loc"];

            IPAddress[] localIP;
            string str_ip_local = "";
            bool blnConnection = false;



            try
            {
                // A new connection object is created on every call, so a connection string
                // switched to the secondary in an earlier call does not carry over.
                Connection = new MySqlConnection();

                if (_env == "DEV")
                {
                    //Récupération de l'ip locale
                    localIP = Dns.GetHostAddresses(Dns.GetHostName());
                    // The loop overwrites str_ip_local on each match, so IPv6 entries are skipped
                    // and, when the host has two IPv4 addresses, the second one is used.
                    foreach (IPAddress address in localIP)
                    {
                        if (address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            str_ip_local = address.ToString().Trim();
                        }
                    }

                    if (str_ip_local != "")
                    {
                        // A loopback address is written as "localhost" rather than as the numeric
                        // address.
                        if (str_ip_local == "127.0.0.1")
                        {
                            // Connection Timeout=10 makes an unreachable server fail after about
                            // ten seconds with the timeout message that the catch below tests for.
                            Connection.ConnectionString = "Server=localhost;Database=" + _db_loc.Trim() + ";Uid=" + _user_db_loc.Trim() + ";Pwd=" + _mdp_db_loc.Trim() + ";Connection Timeout=10;";
                        }
                        else
                        {
                            Connection.ConnectionString = "Server=" + str_ip_local.Trim() + ";Database=" + _db_loc.Trim() + ";Uid=" + _user_db_loc.Trim() + ";Pwd=" + _mdp_db_loc.Trim() + ";Connection Timeout=10;";
                        }
                        blnConnection = true;

                        // Setting the secondary to null means the fallback prompt further down can
                        // never appear in DEV, since it requires _cStringDBsec to be non-null.
                        _cStringDBprim = null;
                        _cStringDBsec = null;
                    }
                    else
                    {
                        // With no IPv4 address no open is attempted. Connection stays a new,
                        // closed object and callers skip their query.
                        blnConnection = false;
                    }

                }
                else
                {
                    // ConnectionStringSettings.ToString yields the connection string itself; an
                    // empty one leaves blnConnection false and nothing is opened.
                    if (_cStringDBprim.ToString().Trim() != "")
                    {
                        Connection.ConnectionString = _cStringDBprim.ToString().Trim();
                        blnConnection = true;
                    }
                    else
                    {
                        blnConnection = false;
                    }
                }





                //Tentative de mise en connection
                if (blnConnection == true)
                {
                    // log writes through this same Connection, so the connection entry lands in
                    // the database that was just opened.
                    Connection.Open();
                    if (Connection.State == ConnectionState.Open)
                    {
                        //Ajout du log de la Connection
                        log(System.DateTime.Now, "COM", "Connexion à la base de données principale");

                    }
                }
            }
            catch (MySqlException err)
            {
                // Only timeouts are retried, matched by message prefix with an ordinal comparison.
                // Any other MySqlException, such as a rejected login, goes straight to the message
                // box below.
                if (err.Message.StartsWith("error connecting: Timeout expired.", StringComparison.Ordinal))
                {
                    //Si l'erreur de connection concerne la connection principale
                    //On essai une deuxième fois avec la connection principale
                    try
                    {
                        // Second attempt with the same primary connection string.
                        Connection.Open();

                        if (Connection.State == ConnectionState.Open)
                        {
                            //Ajout du log de la Connection
                            log(System.DateTime.Now, "COM", "Connexion à la base de données principale");

                        }
                    }
                    catch (MySqlException err2)
                    {
                        //Si le 2eme essai sur la connection principale échoue, on essai la connection secondaire
                        if (err2.Message.StartsWith("error connecting: Timeout expired.", StringComparison.Ordinal))
                        {

                            // Non-null only outside DEV, because the DEV branch clears it.
                            if (_cStringDBsec != null)
                            {
                                // MessageBoxDefaultButton.Button2 makes Cancel the default. Cancel
                                // ends connect silently, with Connection closed.
                                if (MessageBox.Show("La connexion à la base de données principale est impossible. Voulez vous essayez de vous connecter à la base de données secondaire?", "Connexion à la base de données...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                                {

                                    // The same object is switched to the secondary string for this
                                    // call only; the next connect starts again from the primary.
                                    Connection.ConnectionString = _cStringDBsec.ToString().Trim();

                                    try
                                    {
                                        Connection.Open();
                                        if (Connection.State == ConnectionState.Open)
                                        {
                                            //Ajout du log de la Connection
                                            log(System.DateTime.Now, "COM", "Connexion à la base de données secondaire");
                                        }
                                    }
                                    catch (MySqlException err3)
                                    {
                                        if (err3.Message.StartsWith("error connecting: Timeout expired.", StringComparison.Ordinal))
                                        {
                                            try
                                            {
                                                // Second attempt on the secondary, mirroring the two
                                                // tries on the primary.
                                                Connection.Open();

                                                if (Connection.State == ConnectionState.Open)
                                                {
                                                    //Ajout du log de la Connection
                                                    log(System.DateTime.Now, "COM", "Connexion à la base de données secondaire");

                                                }
                                            }
                                            catch (Exception err4)
                                            {
                                                // After the fourth failure the connection is
                                                // disposed; Connection stays non-null with State
                                                // Closed.
                                                Connection.Dispose();
                                                MessageBox.Show("Erreur lors de la connexion à la base de données : " + err4.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                            }

                                        }
                                        else
                                        {
                                            // A non-timeout error on the secondary is shown
                                            // without a retry.
                                            MessageBox.Show("Erreur lors de la connexion à la base de données : " + err3.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                        }
                                    }

                                }


                            }





                        }
                        else
                        {
                            MessageBox.Show("Erreur lors de la connexion à la base de données : " + err2.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                        }

                    }





                }
                else
                {
                    MessageBox.Show("Erreur lors de la connexion à la base de données : " + err.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }


            }




        }


        /// <summary>
        /// Closes and disposes the connection unless it is already Closed. Every successful query
        /// method calls this, so each call opens and closes its own connection.
        /// </summary>
        public void deconnect()
        {

            if (Connection.State != ConnectionState.Closed)
            {
                //Ajout du log de la déconnexion
                try
                {
                    // The entry is logged before Close because log needs the connection open;
                    // logging after Close would make log call connect again.
                    log(System.DateTime.Now, "COM", "Déconnexion de la base de données");

                    Connection.Close();
                    Connection.Dispose();
                }
                catch (Exception err)
                {
                    MessageBox.Show("Erreur lors de la déconnexion à la base de données : " + err.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }
            }

        }


        //Sélectionner des données
        public DataSet seldata(string req)
        {
            MySqlCommand command;
            // Single-query overload: the result goes into a new DataSet under the table name
            // "resultat". If the connection cannot be opened, the DataSet comes back with no
            // table.
            DataSet ds = new DataSet();
            MySqlDataAdapter adr = new MySqlDataAdapter();

            // The else-if means at most one connect call here, unlike insdata, upddata and
            // deldata.
            if (Connection == null)
            {
                connect();
            }
            else if (Connection.State != System.Data.ConnectionState.Open)
            {
                connect();
            }

            if (Connection.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    command = Connection.CreateCommand();
                    command.CommandText = req;
                    adr.SelectCommand = command;
                    adr.Fill(ds, "resultat");
                    adr.Dispose();
                    command.Dispose();

                    log(System.DateTime.Now, "COM", "Sélection de données réalisée avec succès : " + req.Trim());

                    // deconnect runs only on success. After an exception the connection is left
                    // open, and the next call reuses it because its State is Open.
                    deconnect();
                }
                catch (Exception err1)
                {

                    // The error is logged with type "ERR" and shown to the user, not rethrown; the
                    // caller gets whatever ds holds.
                    log(System.DateTime.Now, "ERR", err1.Message.Trim());

                    MessageBox.Show("Erreur lors de la sélection d'information dans la base de données." + System.Environment.NewLine + "La reqête exécutée : " + req.Trim() + System.Environment.NewLine + "Le message d'erreur : " + err1.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }


            }

            return ds;
        }


        /// <summary>
        /// Same as the single-query overload except that the result table is named by nTable,
        /// trimmed so that surrounding spaces do not produce a different table name.
        /// </summary>
        public DataSet seldata(string req, string nTable)
        {
            MySqlCommand command;
            DataSet ds = new DataSet();
            MySqlDataAdapter adr = new MySqlDataAdapter();

            if (Connection == null)
            {
                connect();
            }
            else if (Connection.State != System.Data.ConnectionState.Open)
            {
                connect();
            }

            if (Connection.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    command = Connection.CreateCommand();
                    command.CommandText = req;
                    adr.SelectCommand = command;
                    adr.Fill(ds, nTable.Trim());
                    adr.Dispose();
                    command.Dispose();

                    log(System.DateTime.Now, "COM", "Sélection de données réalisée avec succès : " + req.Trim());

                    deconnect();
                }
                catch (Exception err1)
                {

                    log(System.DateTime.Now, "ERR", err1.Message.Trim());

                    MessageBox.Show("Erreur lors de la sélection d'information dans la base de données." + System.Environment.NewLine + "La reqête exécutée : " + req.Trim() + System.Environment.NewLine + "Le message d'erreur : " + err1.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }


            }

            return ds;
        }

        /// <summary>
        /// Fills the caller's own DataSet and returns that same instance. When no connection can be
        /// opened, ds comes back untouched.
        /// </summary>
        public DataSet seldata(string req, DataSet ds, string nTable, params MySqlParameter[] parametres)
        {
            MySqlCommand command;
            MySqlDataAdapter adr = new MySqlDataAdapter();

            if (Connection == null)
            {
                connect();
            }
            else if (Connection.State != System.Data.ConnectionState.Open)
            {
                connect();
            }

            if (Connection.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    // Clearing first makes Fill replace the table's rows instead of adding to
                    // them. For example, 5 old rows and a query returning 3 leave 3 rows, not 8
                    // (when the table has no primary key). Clear keeps the table object and its
                    // columns.
                    if (ds.Tables.Contains(nTable.Trim()))
                    {
                        ds.Tables[nTable.Trim()].Clear();
                    }

                    command = Connection.CreateCommand();
                    command.CommandText = req;
                    // The params array may be empty, in which case only literal SQL is sent.
                    command.Parameters.AddRange(parametres);
                    adr.SelectCommand = command;
                    adr.Fill(ds, nTable.Trim());
                    adr.Dispose();
                    command.Dispose();

                    log(System.DateTime.Now, "COM", "Sélection de données réalisée avec succès : " + req.Trim());

                    deconnect();
                }
                catch (Exception err1)
                {

                    log(System.DateTime.Now, "ERR", err1.Message.Trim());

                    MessageBox.Show("Erreur lors de la sélection d'information dans la base de données." + System.Environment.NewLine + "La reqête exécutée : " + req.Trim() + System.Environment.NewLine + "Le message d'erreur : " + err1.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }


            }

            return ds;
        }

        //Sélectionner le dernier ID inséré dans la table par cet objet (0 s'il n'y en a pas).
        public int lastid(string col, string table)
        {
            MySqlCommand command;
            DataSet lastds = new DataSet();
            MySqlDataAdapter adr2 = new MySqlDataAdapter();
            DataRow dr2;
            // Stays 0 when the connection fails, the query fails or no row matches.
            int ret_id = 0;

            if (Connection == null)
            {
                connect();
            }
            else if (Connection.State != System.Data.ConnectionState.Open)
            {
                connect();
            }

            if (Connection.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    command = Connection.CreateCommand();
                    // Only the id is a parameter; col and table are concatenated into the SQL. The
                    // query re-reads the stored id from the table. Example: after insdata stored
                    // 42, lastid("id", t) runs "SELECT id FROM t WHERE id = @id" with @id = 42 and
                    // returns 42 if that row still exists.
                    command.CommandText = "SELECT " + col + " FROM " + table + " WHERE " + col + " = @id";
                    command.Parameters.AddWithValue("@id", dernierIdInsere);
                    adr2.SelectCommand = command;
                    adr2.Fill(lastds, "resultat");
                    adr2.Dispose();
                    command.Dispose();

                    log(System.DateTime.Now, "COM", "Sélection du dernier ID réalisée avec succès : " + command.CommandText.Trim());


                    // The DataSet holds its rows after the connection closes, so they can be read
                    // after deconnect.
                    deconnect();


                    if (lastds.Tables[0].Rows.Count > 0)
                    {

                        dr2 = lastds.Tables[0].Rows[0];
                        // The value goes through a string into an Int32. An id above 2147483647
                        // raises an OverflowException, which the catch below handles, leaving 0.
                        ret_id = Convert.ToInt32((dr2[0]).ToString());

                    }
                }
                catch (Exception err1)
                {
                    log(System.DateTime.Now, "ERR", err1.Message.Trim());

                    MessageBox.Show("Erreur lors de la sélection du dernier ID créé dans la base de données." + System.Environment.NewLine + "Le message d'erreur : " + err1.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }

            }

            return ret_id;

        }

        //Insérer des données
        public int insdata(string req)
        {
            MySqlCommand command;
            int nb = 0;
            // Reset first, so a failed insert leaves 0 and a following lastid finds no row for a
            // real id.
            dernierIdInsere = 0;

            // These are two separate ifs: when Connection is null and the first connect fails, a
            // second full connect attempt (retries and prompt included) runs at once.
            if (Connection == null)
            {
                connect();
            }
            if (Connection.State != System.Data.ConnectionState.Open)
            {
                connect();
            }

            if (Connection.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    command = Connection.CreateCommand();
                    command.CommandText = req;
                    // nb is the number of affected rows. It stays 0 when the connection cannot be
                    // opened or the statement throws.
                    nb = command.ExecuteNonQuery();
                    // Read right after the statement and before log and deconnect. deconnect
                    // closes this connection, so the id has to be kept in the field for lastid,
                    // which runs on a new connection.
                    dernierIdInsere = command.LastInsertedId;
                    command.Dispose();

                    // "INS" is the logging type for inserts; upddata and deldata use "UPD" and
                    // "DEL", connection events "COM" and failures "ERR".
                    log(System.DateTime.Now, "INS", "Ajout de données réalisée avec succès : " + req.Trim());

                    deconnect();
                }
                catch (Exception err1)
                {
                    log(System.DateTime.Now, "ERR", err1.Message.Trim());

                    MessageBox.Show("Erreur lors de l'ajout d'information dans la base de données." + System.Environment.NewLine + "La reqête exécutée : " + req.Trim() + System.Environment.NewLine + "Le message d'erreur : " + err1.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }

            }

            return nb;

        }

        //Modifier des données
        public int upddata(string req)
        {

            MySqlCommand command;
            int nb = 0;

            if (Connection == null)
            {
                connect();
            }
            // Same double connect attempt as in insdata when Connection starts as null.
            if (Connection.State != System.Data.ConnectionState.Open)
            {
                connect();
            }

            if (Connection.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    command = Connection.CreateCommand();
                    command.CommandText = req;
                    // Returns the affected row count. dernierIdInsere is untouched, so lastid
                    // still refers to the last insdata.
                    nb = command.ExecuteNonQuery();
                    command.Dispose();

                    log(System.DateTime.Now, "UPD", "Modification de données réalisée avec succès : " + req.Trim());

                    deconnect();
                }
                catch (Exception err1)
                {
                    log(System.DateTime.Now, "ERR", err1.Message.Trim());

                    MessageBox.Show("Erreur lors de la modification d'information dans la base de données." + System.Environment.NewLine + "La reqête exécutée : " + req.Trim() + System.Environment.NewLine + "Le message d'erreur : " + err1.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }
            }

            return nb;
        }

        //Effacer des données
        public int deldata(string req)
        {
            MySqlCommand command;
            int nb = 0;

            if (Connection == null)
            {
                connect();
            }
            if (Connection.State != System.Data.ConnectionState.Open)
            {
                connect();
            }

            if (Connection.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    command = Connection.CreateCommand();
                    command.CommandText = req;
                    // Returns the number of deleted rows; 0 also means failure, since errors are
                    // not rethrown.
                    nb = command.ExecuteNonQuery();
                    command.Dispose();

                    log(System.DateTime.Now, "DEL", "Suppression de données réalisée avec succès : " + req.Trim());

                    deconnect();
                }
                catch (Exception err1)
                {
                    log(System.DateTime.Now, "ERR", err1.Message.Trim());

                    MessageBox.Show("Erreur lors de la suppression d'information dans la base de données." + System.Environment.NewLine + "La reqête exécutée : " + req.Trim() + System.Environment.NewLine + "Le message d'erreur : " + err1.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }
            }

            return nb;

        }


        /// <summary>
        /// Writes one row to the logging table over the shared Connection. connect calls log only
        /// once the connection is Open, and log calls connect only when it is not, so the two
        /// cannot loop. When log itself opens the connection, it leaves it open.
        /// </summary>
        public void log(DateTime dt_log, string type, string com)
        {
            try
            {
                if (Connection == null)
                {
                    connect();
                }
                if (Connection.State != System.Data.ConnectionState.Open)
                {
                    connect();
                }


                if (Connection.State == System.Data.ConnectionState.Open)
                {
                    MySqlCommand command = Connection.CreateCommand();
                    // Single quotes are removed from the text even though it is sent as a
                    // parameter. For example, "l'ajout" is stored as "lajout".
                    com = com.Replace("'", "");
                    command.CommandText = "insert into logging(date,type,commentaire) values (@date, @type, @commentaire)";
                    // The date is sent as text. The quoted '-' and ':' stay literal whatever the
                    // culture's separators, giving four-digit year, month, day and 24-hour time to
                    // the second.
                    command.Parameters.AddWithValue("@date", dt_log.ToString("yyyy'-'MM'-'dd HH':'mm':'ss"));
                    command.Parameters.AddWithValue("@type", type.Trim());
                    command.Parameters.AddWithValue("@commentaire", com.Trim());
                    command.ExecuteNonQuery();
                    command.Dispose();
                }

            }
            catch (Exception err1)
            {
                // A failed log only shows a message box. The calling operation carries on, so a
                // failed query can produce two message boxes.
                MessageBox.Show("Erreur lors du log en base de données : " + err1.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }



        }

        /// <summary>
        /// Deletes logging rows older than iJour days, measured from the start of today.
        /// </summary>
        public void PurgeLog(int iJour)
        {
            try
            {
                if (Connection == null)
                {
                    connect();
                }
                if (Connection.State != System.Data.ConnectionState.Open)
                {
                    connect();
                }


                if (Connection.State == System.Data.ConnectionState.Open)
                {
                    MySqlCommand command = Connection.CreateCommand();
                    // Example: iJour = 30 gives "interval -30 DAY", so rows dated before midnight
                    // 30 days ago are deleted. iJour = 0 deletes everything dated before today.
                    command.CommandText = "DELETE FROM logging WHERE date < date_add(curdate(), interval -" + iJour + " DAY) ";
                    command.ExecuteNonQuery();

                    // Logged after the DELETE, so the purge entry itself is kept.
                    log(System.DateTime.Now, "COM", "Purge des Logg réalisée avec succès...");
                    // PurgeLog never calls deconnect. The connection stays open and the next call
                    // reuses it.
                    command.Dispose();
                }

            }
            catch (Exception err1)
            {
                MessageBox.Show("Erreur lors de la purger des log en base de données : " + err1.Message.Trim(), "Erreur...", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
        }


    }
}

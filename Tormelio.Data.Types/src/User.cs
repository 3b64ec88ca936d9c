/*
 * Stores user accounts with a login, an encrypted password, names, enabled and locked states and a
 * flags-based permission set, and provides static login and lookup helpers. The Login overloads
 * query enabled users by login and encrypted password in a temporary session. On exactly one match
 * they keep a session-free LoggedInUserInfo snapshot in the static LoggedInUser, and GetDefault
 * turns that snapshot back into a User within a caller's session. The boolean Allowed properties
 * read and toggle single permission bits. EnsureAdminAccount seeds an "admin" account, while
 * UpdateNameIfEmpty and Exists work in their own sessions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Solritro.Client.Core.Tools;

namespace Tormelio.Data.Types
{
    public class User : TormelioObject
    {
        /// <summary>
        /// Bit flags. DeleteDocumentEvent is an alias of Reserved0 (value 2), and AllPermissions
        /// combines every listed bit: 1+2+4+...+512 = 1023.
        /// </summary>
        [Flags]
        public enum UserPermissions
        {
            None = 0,
            ManageConfiguration = 1,
            Reserved0 = 2,
            DeleteDocumentEvent = Reserved0,
            Reserved1 = 4,
            EditDocument = 8,
            AddDocument = 16,
            DeleteDocument = 32,
            Reserved2 = 64,
            Reserved3 = 128,
            Reserved4 = 256,
            Reserved5 = 512,
            /// <summary>
            /// 8 | 16 | 32 = 56.
            /// </summary>
            ManageDocuments = AddDocument | EditDocument | DeleteDocument,
            AllPermissions = ManageConfiguration |
                Reserved0 |  Reserved1 |
                EditDocument | AddDocument | DeleteDocument |
                Reserved2 | Reserved3 | Reserved4 | Reserved5,
        }

        /// <summary>
        /// Snapshot of the logged-in user's key, login, display name and permissions, built from
        /// query results so it is not tied to any Session.
        /// </summary>
        public class LoggedInUserInfo
        {
            public LoggedInUserInfo(int oid, string userName, string firstName, string lastName, UserPermissions permissions)
            {
                Oid = oid;
                UserName = userName;
                Name = GetName(firstName, lastName);
                Permissions = permissions;
            }

            public int? Oid { get; private set; }
            public string UserName { get; private set; }
            public string Name { get; private set; }
            public UserPermissions Permissions { get; private set; }

            /// <summary>
            /// True when any requested bit is set, not necessarily all of them. With Permissions =
            /// EditDocument (8), checking ManageDocuments (56) gives 8 &amp; 56 = 8 &gt; 0, so the
            /// result is true.
            /// </summary>
            public bool CheckPermissions(UserPermissions permissions)
            {
                return  (Permissions & permissions) > 0;
            }

        }

        public User(Session session, bool applyDefaults)
            : base(session, applyDefaults) { }

        /// <summary>
        /// Passes applyDefaults false; EnsureAdminAccount uses this constructor and sets every
        /// field it needs itself.
        /// </summary>
        private User(Session session)
            : base(session, false) { }

        /// <summary>
        /// Defaults for a new user: the three document permissions but not ManageConfiguration, a
        /// plain empty stored password string, unlocked and enabled.
        /// </summary>
        public override void ApplyDefaultValues()
        {
            Permissions = UserPermissions.ManageDocuments;
            EncryptedPassword = String.Empty;
            Locked = false;
            Enabled = true;
        }

        public override string RecordInfo { get { return Name; } }

        private string userLogin;
        [Indexed(Unique = true), Size(20)]
        public string UserLogin
        {
            get { return userLogin; }
            set
            {
                SetPropertyValue("UserLogin", ref userLogin, value);
            }
        }

        private string _EncryptedPassword;
        /// <summary>
        /// Stored in the Password column. It holds the output of Encryption.Encrypt, and both Login
        /// overloads compare it with Encrypt of the supplied text rather than decrypting it.
        /// </summary>
        [Persistent("Password")]
        public string EncryptedPassword
        {
            get { return _EncryptedPassword; }
            set
            {
                SetPropertyValue("EncryptedPassword", ref _EncryptedPassword, value);
            }
        }

        private string firstName;
        public string FirstName
        {
            get { return firstName; }
            set
            {
                SetPropertyValue("FirstName", ref firstName, value);
            }
        }

        private string lastName;
        public string LastName
        {
            get { return lastName; }
            set
            {
                SetPropertyValue("LastName", ref lastName, value);
            }
        }


        private UserPermissions _Permissions;
        /// <summary>
        /// XPO writes None to the database as null and reads null back as None.
        /// </summary>
        [NullValue(UserPermissions.None)]
        public UserPermissions Permissions
        {
            get { return _Permissions; }
            set
            {
                SetPropertyValue("Permissions", ref _Permissions, value);
            }
        }

        private bool enabled;
        [Indexed(Unique = false)]
        public bool Enabled
        {
            get { return enabled; }
            set { SetPropertyValue("Enabled", ref enabled, value); }
        }


        private bool _Locked = false;
        [Indexed]
        public bool Locked
        {
            get { return _Locked; }
            set { SetPropertyValue("Locked", ref _Locked, value); }
        }

        /// <summary>
        /// Private ends of associations whose other ends are on Document, DocumentAttachment and
        /// DocumentEvent.
        /// </summary>
        [Association("User-Document")]
        XPCollection<Document> EnteredDocuments
        {
            get { return GetCollection<Document>("EnteredDocuments"); }
        }

       [Association("User-DocumentAttachment")]
        XPCollection<DocumentAttachment> EnteredAttachments
        {
            get { return GetCollection<DocumentAttachment>("EnteredAttachments"); }
        }

       [Association("User-DocumentEvent")]
       XPCollection<DocumentEvent> EnteredEvents
       {
           get { return GetCollection<DocumentEvent>("EnteredEvents"); }
       }

        [NonPersistent]
        public string Name
        {
            get
            {
                return GetName(FirstName, LastName);
            }
        }


        /// <summary>
        /// Counted once per object and cached in enteredDocumentsCount, so documents entered later
        /// are not reflected on this instance. When Oid is -1, the getter returns 0 without
        /// querying.
        /// </summary>
        int? enteredDocumentsCount = null;
        [NonPersistent]
        public int EnteredDocumentsCount
        {
            get
            {
                if (Oid != -1)
                {
                    if (enteredDocumentsCount == null)
                    {
                        enteredDocumentsCount = (from r in new XPQuery<Document>(Session) where r.EntryUser.Oid == this.Oid select r).Count();
                    }
                    return (int)enteredDocumentsCount;
                }
                return 0;
            }
        }


        /// <summary>
        /// The setter flips the EditDocument bit with XOR only when the current state differs, so
        /// other bits stay intact. For example, 56 set to false gives 56 ^ 8 = 48, and setting
        /// false again leaves 48. The three properties below work the same way on their own bits.
        /// </summary>
        [NonPersistent]
        public bool EditDocumentAllowed
        {
            get
            {
               return (Permissions & UserPermissions.EditDocument) > 0;
            }
            set
            {
                if (EditDocumentAllowed != value)
                {
                   Permissions ^= UserPermissions.EditDocument;
                }
            }
        }

        [NonPersistent]
        public bool AddDocumentAllowed
        {
            get
            {
                return (Permissions & UserPermissions.AddDocument) > 0;
            }
            set
            {
                if (AddDocumentAllowed != value)
                {
                    Permissions ^= UserPermissions.AddDocument;
                }
            }
        }


        [NonPersistent]
        public bool DeleteDocumentAllowed
        {
            get
            {
                return (Permissions & UserPermissions.DeleteDocument) > 0;
            }
            set
            {
                if (DeleteDocumentAllowed != value)
                {
                    Permissions ^= UserPermissions.DeleteDocument;
                }
            }
        }
       

       [NonPersistent]
        public bool ManageConfigurationAllowed
        {
            get
            {
               return (Permissions & UserPermissions.ManageConfiguration) > 0;
            }
            set
            {
                if (ManageConfigurationAllowed != value)
                {
                    Permissions ^= UserPermissions.ManageConfiguration;
                }
            }
        }


       /// <summary>
       /// Stores only the encrypted form. Login compares Encrypt(password) with the stored value,
       /// so Encrypt must give the same output for the same input.
       /// </summary>
       public void SetPassword(string psw)
       {
           EncryptedPassword = Encryption.Encrypt(psw);
       }


        /// <summary>
        /// Process-wide current user, set or cleared by each Login call and read by GetDefault;
        /// null means nobody is logged in.
        /// </summary>
        public static LoggedInUserInfo LoggedInUser
        {
            get;
            set;
        }

        /// <summary>
        /// Login without a password: it matches only an enabled user whose stored value equals the
        /// encryption of an empty string, as EnsureAdminAccount creates.
        /// </summary>
        public static bool Login(string userName)
        {
            List<LoggedInUserInfo> users;
            using (Session session = new Session())
            {
                users = (from u in new XPQuery<User>(session)
                         where u.UserLogin == userName &&
                                 u.EncryptedPassword == Encryption.Encrypt(string.Empty) &&
                                 u.Enabled == true
                         select new LoggedInUserInfo(
                             u.Oid,
                             u.UserLogin,
                             u.FirstName,
                             u.LastName,
                             u.Permissions)).ToList();

                // Exactly one match is required. Zero matches clear any previous LoggedInUser, so
                // a failed attempt also logs out the current user.
                if (users.Count == 1)
                {
                    LoggedInUser = users[0];
                }
                else
                {
                    LoggedInUser = null;
                }
            }
            return LoggedInUser != null;
        }


        /// <summary>
        /// Same matching and outcome as the one-argument overload, with the supplied password
        /// encrypted for the comparison.
        /// </summary>
        public static bool Login(string userName, string password)
        {
            List<LoggedInUserInfo> users;
            using (Session session = new Session())
            {
                users = (from u in new XPQuery<User>(session)
                        where u.UserLogin == userName &&
                                u.EncryptedPassword == Encryption.Encrypt(password) &&
                                u.Enabled == true
                        select new LoggedInUserInfo(
                            u.Oid,
                            u.UserLogin,
                            u.FirstName,
                            u.LastName,
                            u.Permissions)).ToList();

                if (users.Count == 1)
                {
                    LoggedInUser = users[0];
                }
                else
                {
                    LoggedInUser = null;
                }
            }
            return LoggedInUser != null;
        }


        /// <summary>
        /// Reloads the logged-in user by key into the caller's session, so the returned object can
        /// be edited and saved there; returns null when nobody is logged in.
        /// </summary>
        public static User GetDefault(Session session)
        {
            if (LoggedInUser != null)
            {
               return session.GetObjectByKey<User>(LoggedInUser.Oid);
            }
            else
                return null;
        }

        /// <summary>
        /// Fills in names only for a login whose first and last names are both null or empty. With
        /// no such user nothing happens; otherwise only the first match is changed and saved.
        /// </summary>
        public static void UpdateNameIfEmpty(string login, string firstname, string lastname)
        {
            using (Session session = new Session())
            {
                List<User> users = (from u in new XPQuery<User>(session)
                                    where u.UserLogin == login &&
                                        string.IsNullOrEmpty(u.FirstName) && string.IsNullOrEmpty(u.LastName)
                                    select u).ToList();
 
                if (users.Count > 0)
                {
                    users[0].FirstName = firstname;
                    users[0].LastName = lastname;
                    session.Save(users[0]);
                }
            }
        }


        /// <summary>
        /// Looks up the login "admin" and creates it when absent: enabled, locked, all permissions
        /// (1023), an encrypted empty password, and first name Administrator. An existing admin is
        /// returned as stored, without resetting any field.
        /// </summary>
        public static User EnsureAdminAccount(Session session)
        {
            string userName = "admin";
            IQueryable<User> users = from u in new XPQuery<User>(session)
                                     where u.UserLogin == userName
                                     select u;
            if (users.Count() == 0)
            {
               string psw = ""; 
                User u = new User(session)
                {
                    UserLogin = userName,
                    FirstName = "Administrator",
                    LastName = "",
                    Enabled = true,
                    Locked = true,
                    Permissions = UserPermissions.AllPermissions
                };
                u.SetPassword(psw);

                session.Save(u);
                return u;
            }
            else
            {
                return users.First();
            }
        }


        /// <summary>
        /// Opens its own session and counts users with this key; returns true for one or more.
        /// </summary>
        public static bool Exists(int oid)
        {
            using (Session session = new Session())
            {
                return (from i in new XPQuery<User>(session)
                             where i.Oid == oid
                             select i.Oid).Count() > 0;
            }
        }

        /// <summary>
        /// Always joins the parts with one space, so an empty part leaves a stray space:
        /// ("Administrator", "") gives "Administrator ", and null parts format as empty text.
        /// </summary>
        protected static string GetName(string firstName, string lastName)
        {
            return String.Format("{0} {1}", firstName, lastName);
        }
    }
}

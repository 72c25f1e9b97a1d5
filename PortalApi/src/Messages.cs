/*
 * Defines the sections that travel inside a protocol message, each a plain XmlSerializer class
 * with a private backing field behind every public property. A caller sets the request properties
 * and GenerateMessage wraps the object in a protocol. The reply comes back in a section of the
 * same type, or in a domain for a login, with output properties such as result, record, total,
 * savedModel or status filled in. Most sections also hold an error for a refusal. Properties
 * marked XmlAttribute become attributes of the section's element. Unmarked ones become child
 * elements named after the property, and arrays marked XmlElement repeat that element once per
 * item with no wrapping element.
 */
namespace Portal.Api {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// A refusal from the server. Its desc is the text thrown to the caller.
    /// </summary>
    [System.Serializable]
    public class error {
        
        private string descField;
        
        /// <summary>
        /// A null desc leaves the attribute out, so an error element can arrive with no text at
        /// all.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
    }
    
    /// <summary>
    /// An alarm pushed by the server.
    /// </summary>
    [System.Serializable]
    public class alarm {
        
        private error errorField;
        
        /// <summary>
        /// The alarm has no fields of its own, so its whole content is read from error.desc.
        /// </summary>
        public error error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    /// <summary>
    /// Login request. With logout set, the user's session is ended instead.
    /// </summary>
    [System.Serializable]
    public class apilogin {
        
        private string appnameField;
        
        private string usernameField;
        
        /// <summary>
        /// XmlSerializer writes a byte array attribute as base64 text and reads it back the same
        /// way.
        /// </summary>
        private byte[] pswdField;
        
        private bool logoutField;
        
        private error errorField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string appname {
            get {
                return this.appnameField;
            }
            set {
                this.appnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <summary>
        /// setLogin copies the caller's bytes here unchanged, so whatever form they must take on
        /// the wire is up to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte[] pswd {
            get {
                return this.pswdField;
            }
            set {
                this.pswdField = value;
            }
        }
        
        /// <summary>
        /// A bool attribute is always written, as true or false; the short setLogin overload passes
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool logout {
            get {
                return this.logoutField;
            }
            set {
                this.logoutField = value;
            }
        }
        
        public error error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    /// <summary>
    /// Login reply. vUserLogin is left out when the user logged out.
    /// </summary>
    [System.Serializable]
    public class domain {
        
        private userLogin vUserLoginField;
        
        private error errorField;
        
        public userLogin vUserLogin {
            get {
                return this.vUserLoginField;
            }
            set {
                this.vUserLoginField = value;
            }
        }
        
        public error error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    /// <summary>
    /// Insert, update or delete of one record. The reply carries the model as saved and a result text.
    /// xml is the whole request protocol, serialized when the request is built; it is sent as it is.
    /// </summary>
    [System.Serializable]
    public class dbupdate {
        
        /// <summary>
        /// Typed as baseDomain, so the concrete record is written with an xsi:type naming its
        /// class, and that class must be in baseDomain's XmlInclude list.
        /// </summary>
        private baseDomain savedModelField;
        
        private string[] withClauseField;
        
        private string resultField;
        
        private error errorField;
        
        private string xmlField;
        
        /// <summary>
        /// Internal, so XmlSerializer skips it. setDomain stores the enclosing protocol's id here
        /// before serializing, and getProtocolId is the only way to read it from outside the
        /// assembly.
        /// </summary>
        internal long protocolIdField;
        
        public long getProtocolId() {
            return this.protocolIdField;
        }
        
        public baseDomain savedModel {
            get {
                return this.savedModelField;
            }
            set {
                this.savedModelField = value;
            }
        }
        
        /// <summary>
        /// Each string becomes its own withClause element, and a null array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("withClause")]
        public string[] withClause {
            get {
                return this.withClauseField;
            }
            set {
                this.withClauseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public error error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this text off the wire and out of itself, since the string is produced
        /// by serializing the very protocol that holds this dbupdate.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string xml {
            get {
                return this.xmlField;
            }
            set {
                this.xmlField = value;
            }
        }
    }
    
    /// <summary>
    /// Table search by id, over all rows, or by query. A rowcount of 0 or less asks for every row.
    /// The reply always sets result, which holds "No records found" when nothing matched.
    /// </summary>
    [System.Serializable]
    public class dbsearch {
        
        private string tablenameField;
        
        private SEARCH typeField;
        
        private string valueField;
        
        private int rowcountField;
        
        private string[] withClauseField;
        
        private string resultField;
        
        private baseDomain[] recordField;
        
        private error errorField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tablename {
            get {
                return this.tablenameField;
            }
            set {
                this.tablenameField = value;
            }
        }
        
        /// <summary>
        /// Written as the member name, such as SEARCH_TYPE_BY_ID, not as a number; an unset type
        /// holds SEARCH_TYPE_ALL, value 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SEARCH type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <summary>
        /// The three-argument searchTable overload sends 0 here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int rowcount {
            get {
                return this.rowcountField;
            }
            set {
                this.rowcountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("withClause")]
        public string[] withClause {
            get {
                return this.withClauseField;
            }
            set {
                this.withClauseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <summary>
        /// Each record element carries xsi:type, so entries deserialize as their own subclasses and
        /// can be cast, for example to building. With no record elements in the reply,
        /// XmlSerializer leaves this array null rather than empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("record")]
        public baseDomain[] record {
            get {
                return this.recordField;
            }
            set {
                this.recordField = value;
            }
        }
        
        public error error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    /// <summary>
    /// Text search over a table. The reply holds one page of records, from startIndex, and the total
    /// number of matches.
    /// </summary>
    [System.Serializable]
    public class luceneSearch {
        
        private string tablenameField;
        
        private string searchTermField;
        
        private string whereClauseField;
        
        private string orderByField;
        
        /// <summary>
        /// With startIndex 20 and maxExpectedResults 10, the reply holds the page of records that
        /// starts at index 20, while total still counts every match.
        /// </summary>
        private int startIndexField;
        
        private int maxExpectedResultsField;
        
        private string[] withClauseField;
        
        private string resultField;
        
        private baseDomain[] recordField;
        
        /// <summary>
        /// An int attribute is always written, and an unset one reads 0, so total is 0 both when
        /// nothing matched and when the reply left it out.
        /// </summary>
        private int totalField;
        
        private error errorField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tablename {
            get {
                return this.tablenameField;
            }
            set {
                this.tablenameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string searchTerm {
            get {
                return this.searchTermField;
            }
            set {
                this.searchTermField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string whereClause {
            get {
                return this.whereClauseField;
            }
            set {
                this.whereClauseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string orderBy {
            get {
                return this.orderByField;
            }
            set {
                this.orderByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int startIndex {
            get {
                return this.startIndexField;
            }
            set {
                this.startIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int maxExpectedResults {
            get {
                return this.maxExpectedResultsField;
            }
            set {
                this.maxExpectedResultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("withClause")]
        public string[] withClause {
            get {
                return this.withClauseField;
            }
            set {
                this.withClauseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("record")]
        public baseDomain[] record {
            get {
                return this.recordField;
            }
            set {
                this.recordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        public error error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    /// <summary>
    /// A command for the server. Types 20 and 21 subscribe to door and controller status, which then
    /// arrive as commands whose status describes the change.
    /// </summary>
    [System.Serializable]
    public class command {
        
        private string idField;
        
        /// <summary>
        /// Sent as a number; setCommand parses it from text, so "20" becomes 20.
        /// </summary>
        private int typeField;
        
        private string keyField;
        
        private string valueField;
        
        private string[] withClauseField;
        
        private string statusField;
        
        private error errorField;
        
        /// <summary>
        /// Text, and separate from the numeric id of the enclosing protocol; setCommand copies it
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("withClause")]
        public string[] withClause {
            get {
                return this.withClauseField;
            }
            set {
                this.withClauseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public error error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    /// <summary>
    /// Engine command for the device at a fixed address.
    /// </summary>
    [System.Serializable]
    public class iprxMessage {
        
        /// <summary>
        /// Unlike the other sections this one has no error member, so a refusal cannot be carried
        /// inside it.
        /// </summary>
        private string commandField;
        
        private string fixedaddField;
        
        private string stateField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string fixedadd {
            get {
                return this.fixedaddField;
            }
            set {
                this.fixedaddField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    /// <summary>
    /// The member values are 0, 1 and 2 in the listed order. XmlSerializer writes the names, so
    /// renaming a member changes the XML that is sent.
    /// </summary>
    [System.Serializable]
    public enum SEARCH {
        
        SEARCH_TYPE_ALL,
        
        SEARCH_TYPE_BY_ID,
        
        SEARCH_TYPE_BY_HQL,
    }
}

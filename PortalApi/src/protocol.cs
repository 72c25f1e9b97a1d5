/*
 * Wraps every section type in one envelope, so a single XmlSerializer over protocol writes and
 * reads all traffic. The receiver finds the content in whichever section property is not null.
 * GenerateMessage builds requests with the two-argument constructor. XmlSerializer calls the
 * parameterless one when it rebuilds a received message, and cannot construct the object without
 * it. Each section is a child element named after its property, while id is an attribute on the
 * root.
 */
namespace Portal.Api {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// One message between client and server. A reply carries the id of its request and sets
    /// one section; a message pushed by the server has id 0.
    /// </summary>
    [System.Serializable]
    public class protocol {
        
        /// <summary>
        /// Written as the id attribute. GenerateMessage hands requests 1, 2, 3 and so on, which
        /// leaves 0 for pushed messages.
        /// </summary>
        private long idField;
        
        private alarm alarmField;
        
        private dbupdate dbupdateField;
        
        private apilogin apiloginField;
        
        private command commandField;
        
        private dbsearch dbsearchField;
        
        private luceneSearch luceneSearchField;
        
        private transack transactionField;
        
        private domain domainField;
        
        private error errorField;
        
        private iprxMessage iprxMessageField;
        
        public protocol() {
        }
        
        /// <summary>
        /// Puts the section into the field of its type.
        /// </summary>
        public protocol(long id, object section) {
            this.idField = id;
            // Type patterns never match null, so a null or unlisted section fills no field and
            // yields a message with only an id. The section classes do not derive from one
            // another, so at most one case can match.
            switch (section) {
                case alarm s:
                    this.alarmField = s;
                    break;
                case dbupdate s:
                    this.dbupdateField = s;
                    break;
                case apilogin s:
                    this.apiloginField = s;
                    break;
                case command s:
                    this.commandField = s;
                    break;
                case dbsearch s:
                    this.dbsearchField = s;
                    break;
                case luceneSearch s:
                    this.luceneSearchField = s;
                    break;
                // A transack is stored in the property named transaction, so on the wire its
                // element is transaction, not transack.
                case transack s:
                    this.transactionField = s;
                    break;
                case domain s:
                    this.domainField = s;
                    break;
                // This is the envelope's own error, separate from the error member that most
                // sections carry.
                case error s:
                    this.errorField = s;
                    break;
                case iprxMessage s:
                    this.iprxMessageField = s;
                    break;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public alarm alarm {
            get {
                return this.alarmField;
            }
            set {
                this.alarmField = value;
            }
        }
        
        public dbupdate dbupdate {
            get {
                return this.dbupdateField;
            }
            set {
                this.dbupdateField = value;
            }
        }
        
        public apilogin apilogin {
            get {
                return this.apiloginField;
            }
            set {
                this.apiloginField = value;
            }
        }
        
        public command command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }
        
        public dbsearch dbsearch {
            get {
                return this.dbsearchField;
            }
            set {
                this.dbsearchField = value;
            }
        }
        
        public luceneSearch luceneSearch {
            get {
                return this.luceneSearchField;
            }
            set {
                this.luceneSearchField = value;
            }
        }
        
        public transack transaction {
            get {
                return this.transactionField;
            }
            set {
                this.transactionField = value;
            }
        }
        
        public domain domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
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
        
        public iprxMessage iprxMessage {
            get {
                return this.iprxMessageField;
            }
            set {
                this.iprxMessageField = value;
            }
        }
    }
}

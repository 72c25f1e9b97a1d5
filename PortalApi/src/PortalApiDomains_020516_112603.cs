/*
 * Holds plain data classes that XmlSerializer reads and writes. Each class keeps private backing
 * fields behind public get/set properties, derives from baseDomain, and has no logic or
 * validation. Properties marked XmlAttribute become attributes of the class's element. Unmarked
 * properties of class type become nested child elements named after the property, so a transack
 * can carry site, master, zone and other objects beside flat string attributes. Dates, counts,
 * flags and codes are all kept as text and are never parsed here. Utf8StringWriter at the end
 * makes a serializer that writes into a string declare UTF-8.
 */
namespace Portal.Api {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// One transaction record. Most scalar values are strings, so a missing attribute leaves its
    /// property null, and a malformed date or number is only noticed by whoever parses it later.
    /// Nested objects such as building, company or site sit beside the tr-prefixed string
    /// attributes. Nothing in this class ties the two together, so setting trbuildingname does not
    /// change building, and the reverse holds too.
    /// </summary>
    [System.Serializable]
    public class transack : baseDomain {
        
        /// <summary>
        /// Like every string field here, this starts as null and keeps whatever text was set or
        /// read, with no trimming or format check.
        /// </summary>
        private string ackdatetimeField;
        
        private string ackdisplaynameField;
        
        private building buildingField;
        
        private commonZone commonZoneField;
        
        private company companyField;
        
        private controller controllerField;
        
        private department departmentField;
        
        private eventType eventField;
        
        private floor floorField;
        
        private location locationField;
        
        /// <summary>
        /// ackmaster, hostedby and master all use the master type. Only the property name tells
        /// them apart in the XML, so each one is written as its own child element under that name.
        /// </summary>
        private master ackmasterField;
        
        private master hostedbyField;
        
        private master masterField;
        
        private string reqtypeField;
        
        private site siteField;
        
        private string tagDisplayField;
        
        private terminal terminalField;
        
        private string trbuildingnameField;
        
        private string trcompanynameField;
        
        private string trcontrollerField;
        
        private string dataField;
        
        private string datetimelocalField;
        
        private string datetimeutcField;
        
        private string trdeptnameField;
        
        private string trdevfixedaddressField;
        
        private string trdevnameField;
        
        private string trdevserialField;
        
        private direction directionField;
        
        private string trfloonameField;
        
        private string trlocnameField;
        
        private string trReasonCodeNameField;
        
        private string trreasoncodeField;
        
        private string trsitenameField;
        
        private string trslaField;
        
        private string sqField;
        
        private string trtagtypeidField;
        
        private string trtagcodeField;
        
        private string trzonenameField;
        
        private transackData transackDataField;
        
        private transackType transackTypeField;
        
        private unitType unitTypeField;
        
        /// <summary>
        /// Kept as an array rather than a list. The mapping at the withClause property decides how
        /// its items appear in the XML.
        /// </summary>
        private string[] withClauseField;
        
        private zone zoneField;
        
        private string trProcessedField;
        
        private string trInjectedField;
        
        /// <summary>
        /// Written as the ackdatetime attribute. A null value is left out of the output, and
        /// reading XML without this attribute leaves the property null. The value is free text, so
        /// no date format is enforced.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ackdatetime {
            get {
                return this.ackdatetimeField;
            }
            set {
                this.ackdatetimeField = value;
            }
        }
        
        /// <summary>
        /// A string attribute like ackdatetime. It follows the same rule that null means absent in
        /// the XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ackdisplayname {
            get {
                return this.ackdisplaynameField;
            }
            set {
                this.ackdisplaynameField = value;
            }
        }
        
        /// <summary>
        /// This class-typed property has no serialization attribute, so it becomes a child element
        /// named building. Renaming the property renames the element, because no explicit name is
        /// given. A null value writes no element.
        /// </summary>
        public building building {
            get {
                return this.buildingField;
            }
            set {
                this.buildingField = value;
            }
        }
        
        public commonZone commonZone {
            get {
                return this.commonZoneField;
            }
            set {
                this.commonZoneField = value;
            }
        }
        
        public company company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        public controller controller {
            get {
                return this.controllerField;
            }
            set {
                this.controllerField = value;
            }
        }
        
        public department department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        /// <summary>
        /// The @ prefix only escapes the C# keyword. XmlSerializer still uses the name event for
        /// the child element.
        /// </summary>
        public eventType @event {
            get {
                return this.eventField;
            }
            set {
                this.eventField = value;
            }
        }
        
        public floor floor {
            get {
                return this.floorField;
            }
            set {
                this.floorField = value;
            }
        }
        
        public location location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <summary>
        /// A child element named ackmaster holding a master object. It is separate from the
        /// hostedby and master elements even though all three share one type.
        /// </summary>
        public master ackmaster {
            get {
                return this.ackmasterField;
            }
            set {
                this.ackmasterField = value;
            }
        }
        
        public master hostedby {
            get {
                return this.hostedbyField;
            }
            set {
                this.hostedbyField = value;
            }
        }
        
        public master master {
            get {
                return this.masterField;
            }
            set {
                this.masterField = value;
            }
        }
        
        /// <summary>
        /// A string attribute. Any value is accepted on reading, and this class does not check it
        /// against a list of request types.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string reqtype {
            get {
                return this.reqtypeField;
            }
            set {
                this.reqtypeField = value;
            }
        }
        
        public site site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
        
        /// <summary>
        /// The attribute name keeps the camel case of the property. XML names are case-sensitive,
        /// so tagdisplay in incoming XML would not bind to it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tagDisplay {
            get {
                return this.tagDisplayField;
            }
            set {
                this.tagDisplayField = value;
            }
        }
        
        public terminal terminal {
            get {
                return this.terminalField;
            }
            set {
                this.terminalField = value;
            }
        }
        
        /// <summary>
        /// Flat text beside the building element. Each can be present without the other, and
        /// readers must choose which one to trust.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trbuildingname {
            get {
                return this.trbuildingnameField;
            }
            set {
                this.trbuildingnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trcompanyname {
            get {
                return this.trcompanynameField;
            }
            set {
                this.trcompanynameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trcontroller {
            get {
                return this.trcontrollerField;
            }
            set {
                this.trcontrollerField = value;
            }
        }
        
        /// <summary>
        /// Kept as attribute text. The XML writer escapes quotes, ampersands and angle brackets on
        /// output, and the reader unescapes them, so the property holds the raw string.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datetimelocal {
            get {
                return this.datetimelocalField;
            }
            set {
                this.datetimelocalField = value;
            }
        }
        
        /// <summary>
        /// Stored as text next to datetimelocal. Nothing here converts one into the other or checks
        /// that they agree.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datetimeutc {
            get {
                return this.datetimeutcField;
            }
            set {
                this.datetimeutcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trdeptname {
            get {
                return this.trdeptnameField;
            }
            set {
                this.trdeptnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trdevfixedaddress {
            get {
                return this.trdevfixedaddressField;
            }
            set {
                this.trdevfixedaddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trdevname {
            get {
                return this.trdevnameField;
            }
            set {
                this.trdevnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trdevserial {
            get {
                return this.trdevserialField;
            }
            set {
                this.trdevserialField = value;
            }
        }
        
        /// <summary>
        /// A child element of the direction type, not an attribute, even though most other
        /// scalar-looking values on this class are attributes.
        /// </summary>
        public direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        /// <summary>
        /// The attribute name matches the property exactly as spelled, so a sender must use
        /// trflooname for the value to bind on reading.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trflooname {
            get {
                return this.trfloonameField;
            }
            set {
                this.trfloonameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trlocname {
            get {
                return this.trlocnameField;
            }
            set {
                this.trlocnameField = value;
            }
        }
        
        /// <summary>
        /// trReasonCodeName and trreasoncode differ only in case. They are separate attributes, and
        /// both may appear on one element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trReasonCodeName {
            get {
                return this.trReasonCodeNameField;
            }
            set {
                this.trReasonCodeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trreasoncode {
            get {
                return this.trreasoncodeField;
            }
            set {
                this.trreasoncodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trsitename {
            get {
                return this.trsitenameField;
            }
            set {
                this.trsitenameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trsla {
            get {
                return this.trslaField;
            }
            set {
                this.trslaField = value;
            }
        }
        
        /// <summary>
        /// A string attribute. Any ordering or numeric meaning must come from parsing it elsewhere,
        /// since it is text here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sq {
            get {
                return this.sqField;
            }
            set {
                this.sqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trtagtypeid {
            get {
                return this.trtagtypeidField;
            }
            set {
                this.trtagtypeidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trtagcode {
            get {
                return this.trtagcodeField;
            }
            set {
                this.trtagcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trzonename {
            get {
                return this.trzonenameField;
            }
            set {
                this.trzonenameField = value;
            }
        }
        
        /// <summary>
        /// A nested transackData element carrying extra details. When it is null, no element is
        /// written.
        /// </summary>
        public transackData transackData {
            get {
                return this.transackDataField;
            }
            set {
                this.transackDataField = value;
            }
        }
        
        /// <summary>
        /// A child element holding a transackType, which itself carries just a name attribute.
        /// </summary>
        public transackType transackType {
            get {
                return this.transackTypeField;
            }
            set {
                this.transackTypeField = value;
            }
        }
        
        /// <summary>
        /// A child element of unitType, which in turn nests a deviceType element.
        /// </summary>
        public unitType unitType {
            get {
                return this.unitTypeField;
            }
            set {
                this.unitTypeField = value;
            }
        }
        
        /// <summary>
        /// The explicit element name makes each array item a separate withClause element directly
        /// under transack, with no wrapping element around the list. A null array writes no
        /// withClause elements.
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
        
        /// <summary>
        /// A child element holding a zone, which carries its own commonzone element and name and no
        /// attributes.
        /// </summary>
        public zone zone {
            get {
                return this.zoneField;
            }
            set {
                this.zoneField = value;
            }
        }
        
        /// <summary>
        /// A flag kept as a string rather than a bool, so any text is accepted on reading and
        /// nothing converts it to true or false here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trProcessed {
            get {
                return this.trProcessedField;
            }
            set {
                this.trProcessedField = value;
            }
        }
        
        /// <summary>
        /// Stored and serialized the same way as trProcessed, as free text in an attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string trInjected {
            get {
                return this.trInjectedField;
            }
            set {
                this.trInjectedField = value;
            }
        }
    }
    
    /// <summary>
    /// Extra details for a transaction, reached through the transackData property of transack.
    /// tdCount and tdIpAddress are plain text, so a non-numeric count or malformed address reads
    /// without error and only fails when some caller parses it.
    /// </summary>
    [System.Serializable]
    public class transackData : baseDomain {
        
        private accessGroup accessGroupField;

        private string tdAccessGroupNameField;

        private string tdCountField;

        private string tdInputNameField;

        private string tdIpAddressField;

        /// <summary>
        /// A nested accessGroup element. It is set independently of the tdAccessGroupName
        /// attribute, and nothing keeps the two consistent.
        /// </summary>
        public accessGroup accessGroup {
            get {
                return this.accessGroupField;
            }
            set {
                this.accessGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tdAccessGroupName {
            get {
                return this.tdAccessGroupNameField;
            }
            set {
                this.tdAccessGroupNameField = value;
            }
        }

        /// <summary>
        /// A count held as text. An absent attribute gives null, not zero, so a caller must handle
        /// null before converting.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tdCount {
            get {
                return this.tdCountField;
            }
            set {
                this.tdCountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tdInputName {
            get {
                return this.tdInputNameField;
            }
            set {
                this.tdInputNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tdIpAddress {
            get {
                return this.tdIpAddressField;
            }
            set {
                this.tdIpAddressField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds the latest activity in groups: last overall, last In, last Out, last Apb In and last
    /// Apb Out. Each group has date-time, event, tag code and termsla text. All values are
    /// independent strings, and nothing here orders or compares the timestamps or checks that the
    /// groups agree.
    /// </summary>
    [System.Serializable]
    public class transackStat : baseDomain {
        
        /// <summary>
        /// A single direction value kept as text, separate from the In and Out groups below.
        /// </summary>
        private string lastApbDirField;

        private string lastApbInTrDateTimeField;

        private string lastApbInTrEventField;

        private string lastApbInTrTagcodeField;

        private string lastApbInTrTermslaField;

        /// <summary>
        /// The only zone in this class kept as a nested zone object. Every other group records its
        /// zone as a Zoneno string attribute, so the XML shape of the Apb In group differs from the
        /// rest.
        /// </summary>
        private zone lastApbInZoneField;

        private string lastApbOutTrDateTimeField;

        private string lastApbOutTrEventField;

        private string lastApbOutTrTagcodeField;

        private string lastApbOutTrTermslaField;

        /// <summary>
        /// Where the Apb In group nests a zone element, the Apb Out group stores only this zone
        /// number as text.
        /// </summary>
        private string lastApbOutZonenoField;

        private string lastInTrDateTimeField;

        private string lastInTrEventField;

        private string lastInTrTagcodeField;

        private string lastInTrTermslaField;

        private string lastInZonenoField;

        private string lastOutTrDateTimeField;

        private string lastOutTrEventField;

        private string lastOutTrTagcodeField;

        private string lastOutTrTermslaField;

        private string lastOutZonenoField;

        /// <summary>
        /// The last-overall group. It has no In or Out prefix and follows the same four-field
        /// pattern plus a zone number.
        /// </summary>
        private string lastTrDateTimeField;

        private string lastTrEventField;

        private string lastTrTagcodeField;

        private string lastTrTermslaField;

        private string lastZonenoField;

        /// <summary>
        /// master and site are child elements. They show whose activity this is and where it
        /// happened, and they are not attributes.
        /// </summary>
        private master masterField;

        private site siteField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastApbDir {
            get {
                return this.lastApbDirField;
            }
            set {
                this.lastApbDirField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastApbInTrDateTime {
            get {
                return this.lastApbInTrDateTimeField;
            }
            set {
                this.lastApbInTrDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastApbInTrEvent {
            get {
                return this.lastApbInTrEventField;
            }
            set {
                this.lastApbInTrEventField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastApbInTrTagcode {
            get {
                return this.lastApbInTrTagcodeField;
            }
            set {
                this.lastApbInTrTagcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastApbInTrTermsla {
            get {
                return this.lastApbInTrTermslaField;
            }
            set {
                this.lastApbInTrTermslaField = value;
            }
        }

        public zone lastApbInZone {
            get {
                return this.lastApbInZoneField;
            }
            set {
                this.lastApbInZoneField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastApbOutTrDateTime {
            get {
                return this.lastApbOutTrDateTimeField;
            }
            set {
                this.lastApbOutTrDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastApbOutTrEvent {
            get {
                return this.lastApbOutTrEventField;
            }
            set {
                this.lastApbOutTrEventField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastApbOutTrTagcode {
            get {
                return this.lastApbOutTrTagcodeField;
            }
            set {
                this.lastApbOutTrTagcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastApbOutTrTermsla {
            get {
                return this.lastApbOutTrTermslaField;
            }
            set {
                this.lastApbOutTrTermslaField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastApbOutZoneno {
            get {
                return this.lastApbOutZonenoField;
            }
            set {
                this.lastApbOutZonenoField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastInTrDateTime {
            get {
                return this.lastInTrDateTimeField;
            }
            set {
                this.lastInTrDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastInTrEvent {
            get {
                return this.lastInTrEventField;
            }
            set {
                this.lastInTrEventField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastInTrTagcode {
            get {
                return this.lastInTrTagcodeField;
            }
            set {
                this.lastInTrTagcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastInTrTermsla {
            get {
                return this.lastInTrTermslaField;
            }
            set {
                this.lastInTrTermslaField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastInZoneno {
            get {
                return this.lastInZonenoField;
            }
            set {
                this.lastInZonenoField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastOutTrDateTime {
            get {
                return this.lastOutTrDateTimeField;
            }
            set {
                this.lastOutTrDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastOutTrEvent {
            get {
                return this.lastOutTrEventField;
            }
            set {
                this.lastOutTrEventField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastOutTrTagcode {
            get {
                return this.lastOutTrTagcodeField;
            }
            set {
                this.lastOutTrTagcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastOutTrTermsla {
            get {
                return this.lastOutTrTermslaField;
            }
            set {
                this.lastOutTrTermslaField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastOutZoneno {
            get {
                return this.lastOutZonenoField;
            }
            set {
                this.lastOutZonenoField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastTrDateTime {
            get {
                return this.lastTrDateTimeField;
            }
            set {
                this.lastTrDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastTrEvent {
            get {
                return this.lastTrEventField;
            }
            set {
                this.lastTrEventField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastTrTagcode {
            get {
                return this.lastTrTagcodeField;
            }
            set {
                this.lastTrTagcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastTrTermsla {
            get {
                return this.lastTrTermslaField;
            }
            set {
                this.lastTrTermslaField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastZoneno {
            get {
                return this.lastZonenoField;
            }
            set {
                this.lastZonenoField = value;
            }
        }

        public master master {
            get {
                return this.masterField;
            }
            set {
                this.masterField = value;
            }
        }

        public site site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
    }
    
    /// <summary>
    /// Carries only a name attribute. An absent attribute leaves name null.
    /// </summary>
    [System.Serializable]
    public class transackType : baseDomain {
        
        private string nameField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <summary>
    /// Declares no members of its own. Its XML content is only what baseDomain contributes.
    /// </summary>
    [System.Serializable]
    public class truncationFormat : baseDomain {
        
    }
    
    /// <summary>
    /// Another member-less type. Serialized content comes only from baseDomain.
    /// </summary>
    [System.Serializable]
    public class uiType : baseDomain {
        
    }
    
    /// <summary>
    /// deviceType becomes a nested element, while desc and name are attributes of the unitType
    /// element.
    /// </summary>
    [System.Serializable]
    public class unitType : baseDomain {
        
        private deviceType deviceTypeField;
        
        private string descField;
        
        private string nameField;
        
        public deviceType deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <summary>
    /// Groups a profile and a site as child elements with a single bool attribute.
    /// </summary>
    [System.Serializable]
    public class userLogin : baseDomain {
        
        private profile profileField;
        
        private site siteField;
        
        /// <summary>
        /// Backs milestoneIsLicensed despite the different name. Renaming one does not rename the
        /// other, and only the property name reaches the XML.
        /// </summary>
        private bool licenseField;
        
        public profile profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        public site site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
        
        /// <summary>
        /// A bool attribute is always written, as true or false, even when it was never set. If it
        /// is absent on reading, the value stays false. Text other than true, false, 1 or 0 makes
        /// deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool milestoneIsLicensed {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
    }
    
    /// <summary>
    /// A record of a script run. All five values, including verExecSuccess and verFolderNum, are
    /// strings, so success and numbering are not typed or checked here.
    /// </summary>
    [System.Serializable]
    public class version : baseDomain {
        
        private string verCreateDateTimeField;
        
        private string verExecDateTimeField;
        
        private string verExecSuccessField;
        
        private string verFolderNumField;
        
        private string verScriptNameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string verCreateDateTime {
            get {
                return this.verCreateDateTimeField;
            }
            set {
                this.verCreateDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string verExecDateTime {
            get {
                return this.verExecDateTimeField;
            }
            set {
                this.verExecDateTimeField = value;
            }
        }
        
        /// <summary>
        /// Success is text, not a bool. Comparisons must match whatever exact string the other side
        /// sends.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string verExecSuccess {
            get {
                return this.verExecSuccessField;
            }
            set {
                this.verExecSuccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string verFolderNum {
            get {
                return this.verFolderNumField;
            }
            set {
                this.verFolderNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string verScriptName {
            get {
                return this.verScriptNameField;
            }
            set {
                this.verScriptNameField = value;
            }
        }
    }
    
    /// <summary>
    /// Carries a nested commonzone element plus name and no attributes.
    /// </summary>
    [System.Serializable]
    public class zone : baseDomain {
        
        private commonZone commonzoneField;
        
        private string nameField;
        
        private string noField;
        
        /// <summary>
        /// Spelled commonzone here, so the child element is named commonzone, while transack uses
        /// commonZone. XML element names are case-sensitive, so the two names are not
        /// interchangeable.
        /// </summary>
        public commonZone commonzone {
            get {
                return this.commonzoneField;
            }
            set {
                this.commonzoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// The zone number is text. transackStat stores zone numbers as Zoneno strings rather than
        /// zone objects, so callers may need to match on this value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string no {
            get {
                return this.noField;
            }
            set {
                this.noField = value;
            }
        }
    }

    /// <summary>
    /// masterImageLw, masterImageLwThumb and masterImageReplication have identical members. Being
    /// separate types, they do not convert into one another, and code handling one must be copied
    /// or adapted for the others.
    /// </summary>
    [System.Serializable]
    public class masterImageLw : baseDomain {
        
        private string img64Field;
        
        private masterImageType masterImageTypeField;
        
        private string imagetypeField;
        
        private string thumbField;
        
        /// <summary>
        /// Image content travels as an attribute string, so the whole value sits in one attribute
        /// of the element, and the XML writer escapes it on output.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string img64 {
            get {
                return this.img64Field;
            }
            set {
                this.img64Field = value;
            }
        }
        
        /// <summary>
        /// masterImageType is a nested element. imagetype below is a separate string attribute, and
        /// nothing keeps the two in step.
        /// </summary>
        public masterImageType masterImageType {
            get {
                return this.masterImageTypeField;
            }
            set {
                this.masterImageTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string imagetype {
            get {
                return this.imagetypeField;
            }
            set {
                this.imagetypeField = value;
            }
        }
        
        /// <summary>
        /// thumb is also plain attribute text, independent of img64.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string thumb {
            get {
                return this.thumbField;
            }
            set {
                this.thumbField = value;
            }
        }
    }
    
    /// <summary>
    /// Same members and XML mapping as masterImageLw, under a different type name.
    /// </summary>
    [System.Serializable]
    public class masterImageLwThumb : baseDomain {
        
        private string img64Field;
        
        private masterImageType masterImageTypeField;
        
        private string imagetypeField;
        
        private string thumbField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string img64 {
            get {
                return this.img64Field;
            }
            set {
                this.img64Field = value;
            }
        }
        
        public masterImageType masterImageType {
            get {
                return this.masterImageTypeField;
            }
            set {
                this.masterImageTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string imagetype {
            get {
                return this.imagetypeField;
            }
            set {
                this.imagetypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string thumb {
            get {
                return this.thumbField;
            }
            set {
                this.thumbField = value;
            }
        }
    }
    
    /// <summary>
    /// Same members and XML mapping as masterImageLw, under a different type name.
    /// </summary>
    [System.Serializable]
    public class masterImageReplication : baseDomain {
        
        private string img64Field;
        
        private masterImageType masterImageTypeField;
        
        private string imagetypeField;
        
        private string thumbField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string img64 {
            get {
                return this.img64Field;
            }
            set {
                this.img64Field = value;
            }
        }
        
        public masterImageType masterImageType {
            get {
                return this.masterImageTypeField;
            }
            set {
                this.masterImageTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string imagetype {
            get {
                return this.imagetypeField;
            }
            set {
                this.imagetypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string thumb {
            get {
                return this.thumbField;
            }
            set {
                this.thumbField = value;
            }
        }
    }
    
    /// <summary>
    /// Like the other empty classes that follow, this declares no members, so its serialized
    /// content is only what baseDomain provides.
    /// </summary>
    [System.Serializable]
    public class csSavedReport : baseDomain {
        
    }
    
    [System.Serializable]
    public class report : baseDomain {
        
    }
    
    [System.Serializable]
    public class reportColumn : baseDomain {
        
    }
    
    [System.Serializable]
    public class reportCustom : baseDomain {
        
    }
    
    [System.Serializable]
    public class reportFilter : baseDomain {
        
    }
    
    [System.Serializable]
    public class reportFilterLookupType : baseDomain {
        
    }
    
    [System.Serializable]
    public class reportFilterOption : baseDomain {
        
    }
    
    [System.Serializable]
    public class reportFilterType : baseDomain {
        
    }
    
    /// <summary>
    /// Another member-less type. Anything it carries comes from baseDomain.
    /// </summary>
    [System.Serializable]
    public class threatLevelHistory : baseDomain {
        
    }
}

namespace Portal.Api {
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// StringWriter reports UTF-16 by default, and an XmlWriter writing into it copies that
    /// encoding into the XML declaration. Overriding Encoding makes the declaration say utf-8
    /// instead. The text is still held in a .NET string, so it becomes UTF-8 bytes only when it is
    /// encoded later.
    /// </summary>
    public class Utf8StringWriter : global::System.IO.StringWriter {
        public override global::System.Text.Encoding Encoding {
            get {
                return global::System.Text.Encoding.UTF8;
            }
        }
    }
}

/*
 * Gives every record type a string id, the only member they share here, and registers each record
 * type with XmlSerializer through the XmlInclude list. A record held in a baseDomain-typed member,
 * such as dbupdate.savedModel or a search's record array, is written with an xsi:type attribute
 * naming its class. On reading, that attribute decides which subclass is built. A subclass left
 * off the list makes serializing such a member throw InvalidOperationException, so a new record
 * type needs its own XmlInclude line here as well as its class.
 */
namespace Portal.Api {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Base of every record. Each subclass is listed below, so a record typed baseDomain travels
    /// with its own type. An id of "0" means a new record, and a negative id asks for its deletion.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(transack))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(transackData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(transackStat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(transackType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(truncationFormat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(uiType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(unitType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(userLogin))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(version))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(masterImageLw))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(masterImageLwThumb))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(masterImageReplication))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(csSavedReport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(report))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(reportColumn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(reportCustom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(reportFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(reportFilterLookupType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(reportFilterOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(reportFilterType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(threatLevelHistory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(timePattern))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(timePatternType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(timeTriggeredAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(timeZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tour))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tourDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(building))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(commonZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(company))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(controller))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(department))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(eventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(floor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(location))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(master))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(site))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(terminal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(direction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(accessGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(deviceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(profile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(masterImageType))]
    public class baseDomain {
        
        /// <summary>
        /// A null id leaves the id attribute out entirely, which is not the same as sending "0".
        /// </summary>
        private string idField;
        
        /// <summary>
        /// Every subclass inherits this attribute, so a member-less record such as building
        /// serializes as an element with nothing but id.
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
    }
}

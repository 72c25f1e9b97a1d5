/*
 * Declares record types with no members of their own. Each serializes as an element that carries
 * only the inherited id attribute, plus an xsi:type naming the class when held in a
 * baseDomain-typed member. Every one is listed in baseDomain's XmlInclude set. A type added here
 * also needs a line there, or serializing it through baseDomain throws.
 */
namespace Portal.Api {
    
    
    /// <summary>
    /// Records that the other domains refer to. They carry only what baseDomain defines.
    /// </summary>
    [System.Serializable]
    public class building : baseDomain {
        
    }
    
    [System.Serializable]
    public class commonZone : baseDomain {
        
    }
    
    [System.Serializable]
    public class company : baseDomain {
        
    }
    
    [System.Serializable]
    public class controller : baseDomain {
        
    }
    
    [System.Serializable]
    public class department : baseDomain {
        
    }
    
    [System.Serializable]
    public class eventType : baseDomain {
        
    }
    
    [System.Serializable]
    public class floor : baseDomain {
        
    }
    
    [System.Serializable]
    public class location : baseDomain {
        
    }
    
    [System.Serializable]
    public class master : baseDomain {
        
    }
    
    [System.Serializable]
    public class site : baseDomain {
        
    }
    
    [System.Serializable]
    public class terminal : baseDomain {
        
    }
    
    [System.Serializable]
    public class direction : baseDomain {
        
    }
    
    [System.Serializable]
    public class accessGroup : baseDomain {
        
    }
    
    [System.Serializable]
    public class deviceType : baseDomain {
        
    }
    
    [System.Serializable]
    public class profile : baseDomain {
        
    }
    
    [System.Serializable]
    public class masterImageType : baseDomain {
        
    }
}

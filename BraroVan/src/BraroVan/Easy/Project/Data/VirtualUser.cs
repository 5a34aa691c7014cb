/*
 * Plain data holders for address book contacts and the groups they belong to. The Contacts tab
 * fills them from XML, and Document.Users holds them when the tab saves.
 */
namespace BraroVan.Easy.Project.Data
{
    using System.Collections.Generic;

    public class VirtualUserGroup 
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    public class VirtualUser
    {
        public int ID { get; set; }
        /// <summary>
        /// Holds VirtualUserGroup IDs and not group objects. The Contacts tab stores this list in
        /// XML as a comma-joined string, for example "1,3".
        /// </summary>
        public List<int> Groups = new List<int>();
        public bool BuiltIn { get; set; }
        public bool IsAdmin { get; set; }
        public bool CanSendCommands { get; set; }
        public bool CanReceiveLogs { get; set; }
        public bool CanReceiveAlerts { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
    
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public class AccidentItem
    {
        public string Id { get; set; }
        public string Serial { get; set; }
        public string AccidentDate { get; set; }
        public string CheckupDate { get; set; }
        public string AppraiserName { get; set; }
        public string Snif { get; set; }
        public string CarPlateNumber { get; set; }
        public string TicketNum { get; set; }
        public string ClientEmail { get; set; }
        public string ClientName { get; set; }
        public string CarMF { get; set; }
        public string UniqueID { get; set; }
        public string InsAgent { get; set; }
        public string InsCompany { get; set; }
        public string CreatedByName { get; set; }
        public string Status { get; set; }
        public Dictionary<string, string> GetAccidentDict() { throw new NotImplementedException(); }
    }
}

/*
 * Holds eight string properties in two parallel sets, prefixed con_ and act_, each with IP, addr,
 * mark and num values.
 */
using System.Collections.Generic;

namespace WindowsFormsApp1
{
    class List
    {
        public string con_IP { get; set; }
        public string con_addr { get; set; }
        public string con_mark { get; set; }
        public string con_num { get; set; }
        public string act_IP { get; set; }
        public string act_addr { get; set; }
        public string act_mark { get; set; }
        public string act_num { get; set; }
    }
}

/*
 * Holds one record as settable properties: an Online flag and eleven strings, with name, IP,
 * location and mark given once under con_ and once under act_, plus con_num, M_ID and time.
 */
namespace WindowsFormsApp1
{
    class TASK
    {
        public bool Online { set; get; }
        public string M_ID { set; get; }
        public string con_name { set; get; }
        public string con_IP { set; get; }
        public string con_location { set; get; }
        public string con_mark { set; get; }
        public string con_num { set; get; }
        public string act_IP { set; get; }
        public string act_name { set; get; }
        public string act_location { set; get; }
        public string act_mark { set; get; }
        public string time { set; get; }

    }
}

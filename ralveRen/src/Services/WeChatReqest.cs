/*
 * Data holder for seven string request fields, from Appid to Timestamp, that only stores values
 * and does no signing or checking.
 */
using System;
using Xamarin.Forms;

namespace ralveRen.Services
{
    public class WeChatReqest 
    {
        public String Appid { get; set; }

        public String Noncestr { get; set; }

        public String Package { get; set; }

        public String Partnerid { get; set; }

        public String Prepayid { get; set; }

        public String Sign { get; set; }

        public String Timestamp { get; set; }


    }
}

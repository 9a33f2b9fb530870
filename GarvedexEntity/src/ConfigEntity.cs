/*
 * Holds app-wide settings and session data in one object: app identity strings, the access token
 * with its TokenTime, the logged-in user, screen size and several lists. The three lists are
 * initialized empty rather than null, while the other reference fields start null.
 */
using System;
using System.Collections.Generic;

namespace GarvedexEntity
{
    public class ConfigEntity
    {
        public string APP_ID { get; set; }
        public string APP_TITLE { get; set; }
        public string APP_NAME { get; set; }
        public string APP_VERSION { get; set; }
        public string APP_VERSION_STR { get; set; }
        public string Access_Token { get; set; }
        public DateTime TokenTime { get; set; }
        public string UserID { get; set; }
        public string UserName { get; set; }
        public UserEntity userEntity { get; set; }
        public string FileUrl { get; set; }
        public int ScreenHeight { get; set; }
        public int ScreenWidth { get; set; }
        public string OrderSource { get; set; }
        public string CAOU { get; set; }
        public string BGProject { get; set; }
        public string BGWords { get; set; }
        public List<BgSealEntity> LisBg { get; set; } = new List<BgSealEntity>();
        public List<string> lisCsp { get; set; } = new List<string>();
        public List<CertificateModel> lisCert { get; set; } = new List<CertificateModel>();
        public int KeyNum { get; set; }
        public bool IsJc { get; set; }
        public bool bInsert { get; set; }
    }
}

/*
 * Describes one meeting participant. Only the user id comes from the caller, and every other field
 * starts from a StringTable or ConstantTable entry. The properties are plain get/set wrappers with
 * no validation, so callers replace defaults after construction. ConferenceInfo reads userId from
 * one list element as its host id and builds its title from it, copying the string at that moment.
 */
using System.Text;

namespace Conference.Models
{
    public class ParticipantInfo
    {
        private string _userId;
        private string _userName;
        private string _engUserName;
        private string _className;
        private string _engClassName;
        private string _companyName;
        private string _engCompanyName;
        private string _deptName;
        private string _engDeptName;
        private string _invitee;
        private string _mobile;
        private string _telephone;
        private string _userType;
        private string _profileUrl;
        private int _profileInitial;
        private string _wyzUser;

        /// <summary>
        /// userIdValue is stored unchecked. Null or empty is accepted, and if this participant
        /// becomes the host, that value flows into ConferenceInfo's hostUserId and title.
        /// </summary>
        public ParticipantInfo(string userIdValue)
        {
            this.userId = userIdValue;
            this.userName = StringTable.GetString(133);
            this.engUserName = StringTable.GetString(140);
            this.className = StringTable.GetString(165);
            this.engClassName = StringTable.GetString(170);
            this.companyName = StringTable.GetString(187);
            this.engCompanyName = StringTable.GetString(198);
            this.deptName = StringTable.GetString(221);
            this.engDeptName = StringTable.GetString(230);
            // Entry 55 is shared by invitee, wyzUser and ConferenceInfo.contentsUse, so all three
            // start with the same text.
            this.invitee = StringTable.GetString(55);
            this.mobile = StringTable.GetString(265);
            this.telephone = StringTable.GetString(294);
            this.userType = StringTable.GetString(319);
            this.profileUrl = StringTable.GetString(322);
            // The only numeric default. It reads ConstantTable rather than StringTable because
            // profileInitial is an int.
            this.profileInitial = ConstantTable.GetInt32(165);
            this.wyzUser = StringTable.GetString(55);
        }
        #region ~PasscodePostBase

        /// <summary>
        /// 사용자 계정 ID
        /// </summary>
        public string userId
        {
            get
            {
                return this._userId;
            }
            // A ConferenceInfo already built from this participant does not see later changes,
            // since it copied the id into hostUserId and title.
            set
            {
                this._userId = value;
            }
        }

        /// <summary>
        /// 계급
        /// </summary>
        public string className
        {
            get
            {
                return this._className;
            }
            set
            {
                this._className = value;
            }
        }

        /// <summary>
        /// 영문 계급
        /// </summary>
        public string engClassName
        {
            get
            {
                return this._engClassName;
            }
            set
            {
                this._engClassName = value;
            }
        }

        /// <summary>
        /// 회사명
        /// </summary>
        public string companyName
        {
            get
            {
                return this._companyName;
            }
            set
            {
                this._companyName = value;
            }
        }

        /// <summary>
        /// 영문 회사명
        /// </summary>
        public string engCompanyName
        {
            get
            {
                return this._engCompanyName;
            }
            set
            {
                this._engCompanyName = value;
            }
        }

        /// <summary>
        /// 부서명
        /// </summary>
        public string deptName
        {
            get
            {
                return this._deptName;
            }
            set
            {
                this._deptName = value;
            }
        }

        /// <summary>
        /// 영문 부서명
        /// </summary>
        public string engDeptName
        {
            get
            {
                return this._engDeptName;
            }
            set
            {
                this._engDeptName = value;
            }
        }

        /// <summary>
        /// 초대자 계정 ID
        /// </summary>
        public string invitee
        {
            get
            {
                return this._invitee;
            }
            // The summary calls this an account ID, but the setter stores any string without
            // checking that such an account exists.
            set
            {
                this._invitee = value;
            }
        }

        /// <summary>
        /// 휴대전화
        /// </summary>
        public string mobile
        {
            get
            {
                return this._mobile;
            }
            set
            {
                this._mobile = value;
            }
        }

        /// <summary>
        /// 전화번호
        /// </summary>
        public string telephone
        {
            get
            {
                return this._telephone;
            }
            set
            {
                this._telephone = value;
            }
        }

        /// <summary>
        /// 초기 이니셜 
        /// </summary>
        public int profileInitial
        {
            get
            {
                return this._profileInitial;
            }
            // Accepts any int. Nothing restricts the range.
            set
            {
                this._profileInitial = value;
            }
        }



        /// <summary>
        /// 사용자 이름
        /// </summary>
        public string userName
        {
            get
            {
                return this._userName;
            }
            set
            {
                this._userName = value;
            }
        }

        /// <summary>
        /// 영문 이름
        /// </summary>
        public string engUserName
        {
            get
            {
                return this._engUserName;
            }
            set
            {
                this._engUserName = value;
            }
        }

        /// <summary>
        /// 사용자 종류
        /// U:일반사용자, G:단말, C:코덱
        /// </summary>
        public string userType
        {
            get
            {
                return this._userType;
            }
            // The summary lists U, G and C, but the setter stores any string without comparing it
            // to those codes.
            set
            {
                this._userType = value;
            }
        }

        /// <summary>
        /// 프로필 이미지 URL
        /// </summary>
        public string profileUrl
        {
            get
            {
                return this._profileUrl;
            }
            // Stored as a plain string and not parsed or checked as a URI.
            set
            {
                this._profileUrl = value;
            }
        }

        public string wyzUser
        {
            get
            {
                return this._wyzUser;
            }
            set
            {
                this._wyzUser = value;
            }
        }

        #endregion
    }
}

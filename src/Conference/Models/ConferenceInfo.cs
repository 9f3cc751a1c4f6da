/*
 * Builds the request body for a conference from a start time and a participant list. The
 * constructor fills every field from shared StringTable and ConstantTable entries, derives the end
 * time from the start, and takes the host id from one list element. It then builds the title from
 * that host id. After construction, the properties are plain get/set wrappers with no validation
 * or cross-updates, so callers can overwrite any default. Derived values such as title and
 * hostUserId do not follow later changes to the fields they came from.
 */
using Conference.Models;
using CalleTec.Utility.Http;
using System;
using System.Collections.Generic;
using System.Text;

namespace Conference.Models
{
    public class ConferenceInfo
    {
        private string _agenda;
        private string _autoExtension;
        private string _conferenceType;
        private string _contentsManagementAuthority;
        private string _contentsUse;
        private string _endTime;
        private string _forciblyUnMute;
        private string _hostUserId;
        private string _invitationAuthority;
        private string _joinPolicy;
        private string _recordingAuthority;
        private string _serviceType;
        private string _startTime;
        private string _title;
        private int _enableMeetingMode;
        private int _initMode;
        private int _repetitionType;
        private int _startAlarmTime;
        private int _status;
        /// <summary>
        /// Holds the caller's list reference itself, so later additions or removals made by the
        /// caller show up here.
        /// </summary>
        private List<ParticipantInfo> _participantsList;

        /// <summary>
        /// participants must be non-null and hold an element at the index given by
        /// ConstantTable.GetInt32(145). Otherwise the indexer throws NullReferenceException or
        /// ArgumentOutOfRangeException, and the fields after autoExtension through
        /// enableMeetingMode stay unset.
        /// </summary>
        public ConferenceInfo(DateTime startDateTime, List<ParticipantInfo> participants)
        {
            this.agenda = StringTable.GetString(1);
            // forciblyUnMute below reads the same table entry, 46, so both fields start with
            // identical text.
            this.autoExtension = StringTable.GetString(46);
            this.conferenceType = StringTable.GetString(49);
            // Entry 52 also fills invitationAuthority and recordingAuthority, so all three
            // authority fields get the same default.
            this.contentsManagementAuthority = StringTable.GetString(52);
            this.contentsUse = StringTable.GetString(55);
            this.enableMeetingMode = ConstantTable.GetInt32(133);
            // The end time is the start shifted by a table-supplied number of hours, then
            // formatted with the same format string as startTime so both share one layout. The
            // hour value is a double, so a fractional value shifts minutes too.
            this.endTime = startDateTime.AddHours(ConstantTable.GetDouble(137)).ToString(StringTable.GetString(58));
            this.forciblyUnMute = StringTable.GetString(46);
            this.hostUserId = participants[ConstantTable.GetInt32(145)].userId;
            this.initMode = ConstantTable.GetInt32(149);
            this.invitationAuthority = StringTable.GetString(52);
            // Entry 105 is reused for serviceType, so joinPolicy and serviceType start equal.
            this.joinPolicy = StringTable.GetString(105);
            this.participantsList = participants;
            this.recordingAuthority = StringTable.GetString(52);
            this.repetitionType = ConstantTable.GetInt32(153);
            this.serviceType = StringTable.GetString(105);
            this.startAlarmTime = ConstantTable.GetInt32(157);
            // DateTime.ToString with a custom format uses the current thread culture for
            // separators such as ':' and '/', so the same instant can format differently on
            // machines with different culture settings.
            this.startTime = startDateTime.ToString(StringTable.GetString(58));
            this.status = ConstantTable.GetInt32(161);
            // Must run after hostUserId is assigned, because the format takes the host id as its
            // argument. The title is computed once here and does not change if hostUserId is set
            // later.
            this.title = string.Format(StringTable.GetString(108), this.hostUserId);
        }
        #region 비밀번호 설정 서비스 요청 Body Model

        /// <summary>
        /// 내용
        /// </summary>
        public string agenda
        {
            get
            {
                return this._agenda;
            }
            set
            {
                this._agenda = value;
            }
        }

        /// <summary>
        /// 자동연장여부
        /// </summary>
        public string autoExtension
        {
            get
            {
                return this._autoExtension;
            }
            set
            {
                this._autoExtension = value;
            }
        }

        /// <summary>
        /// 미팅 종류 P:일반미팅, M:모바일미팅, E:비상미팅
        /// </summary>
        public string conferenceType
        {
            get
            {
                return this._conferenceType;
            }
            set
            {
                this._conferenceType = value;
            }
        }

        /// <summary>
        /// 자료 관리 권한
        /// </summary>
        public string contentsManagementAuthority
        {
            get
            {
                return this._contentsManagementAuthority;
            }
            set
            {
                this._contentsManagementAuthority = value;
            }
        }

        /// <summary>
        /// 자료 사용 권한
        /// </summary>
        public string contentsUse
        {
            get
            {
                return this._contentsUse;
            }
            set
            {
                this._contentsUse = value;
            }
        }

        /// <summary>
        /// 미팅 가능 모드 0:모드 미일치 1:모드 일치
        /// </summary>
        public int enableMeetingMode
        {
            get
            {
                return this._enableMeetingMode;
            }
            set
            {
                this._enableMeetingMode = value;
            }
        }

        /// <summary>
        /// 미팅 예정 종료시각
        /// </summary>
        public string endTime
        {
            get
            {
                return this._endTime;
            }
            // The end time is stored as text, not DateTime, so any string is accepted. Nothing
            // compares it with startTime or checks it against the constructor's format.
            set
            {
                this._endTime = value;
            }
        }

        /// <summary>
        /// 강제 음소거 설정
        /// </summary>
        public string forciblyUnMute
        {
            get
            {
                return this._forciblyUnMute;
            }
            set
            {
                this._forciblyUnMute = value;
            }
        }

        /// <summary>
        /// 미팅 생성자의 계정 ID
        /// </summary>
        public string hostUserId
        {
            get
            {
                return this._hostUserId;
            }
            // Assigning a new host here leaves title and participantsList unchanged. The title
            // still contains the id chosen in the constructor.
            set
            {
                this._hostUserId = value;
            }
        }

        /// <summary>
        /// Starts from ConstantTable entry 149. The setter stores any int without a range check.
        /// </summary>
        public int initMode
        {
            get
            {
                return this._initMode;
            }
            set
            {
                this._initMode = value;
            }
        }

        public string invitationAuthority
        {
            get
            {
                return this._invitationAuthority;
            }
            set
            {
                this._invitationAuthority = value;
            }
        }

        /// <summary>
        /// 참여자 가입 정책
        /// </summary>
        public string joinPolicy
        {
            get
            {
                return this._joinPolicy;
            }
            set
            {
                this._joinPolicy = value;
            }
        }

        /// <summary>
        /// 미팅 일정관리를 위한 리스트
        /// </summary>
        public List<ParticipantInfo> participantsList
        {
            get
            {
                return this._participantsList;
            }
            // Replacing the list keeps hostUserId and title as derived from the original list;
            // neither is recomputed.
            set
            {
                this._participantsList = value;
            }
        }

        /// <summary>
        /// 기록 권한
        /// </summary>
        public string recordingAuthority
        {
            get
            {
                return this._recordingAuthority;
            }
            set
            {
                this._recordingAuthority = value;
            }
        }

        /// <summary>
        /// 반복하는 경우 반복 타입
        /// </summary>
        public int repetitionType
        {
            get
            {
                return this._repetitionType;
            }
            set
            {
                this._repetitionType = value;
            }
        }

        /// <summary>
        /// 회의 서비스 종류
        /// </summary>
        public string serviceType
        {
            get
            {
                return this._serviceType;
            }
            set
            {
                this._serviceType = value;
            }
        }

        /// <summary>
        /// 시작알림시간(분)
        /// </summary>
        public int startAlarmTime
        {
            get
            {
                return this._startAlarmTime;
            }
            // Stored as a plain int. Nothing rejects zero or negative values.
            set
            {
                this._startAlarmTime = value;
            }
        }

        /// <summary>
        /// 미팅 예정 시작시각
        /// </summary>
        public string startTime
        {
            get
            {
                return this._startTime;
            }
            // Like endTime, this is text in whatever layout the caller supplies. The constructor's
            // format is not enforced here.
            set
            {
                this._startTime = value;
            }
        }

        /// <summary>
        /// 미팅 상태
        /// </summary>
        public int status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        /// <summary>
        /// 미팅 제목
        /// </summary>
        public string title
        {
            get
            {
                return this._title;
            }
            // Overrides the generated title. Any string, including null, is stored as is.
            set
            {
                this._title = value;
            }
        }

        #endregion
    }
}

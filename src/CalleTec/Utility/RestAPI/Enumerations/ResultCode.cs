namespace CalleTec.Utility.RestAPI.Enumerations
{
    /// <summary>
    /// Result codes are plain strings, not an enum. Several share one HTTP status (409 for SYS409,
    /// PTCP409 and CNFR409; 403 for two codes), so callers must compare the full code, not its
    /// numeric suffix.
    /// </summary>
    public class ResultCode
    {

        /// <summary>
        /// 매치한 결과가 없습니다. RES200 http code 200
        /// </summary>
        public const string SERVER_OK = "RES200";
        /// <summary>
        /// 미팅이 존재하지 않습니다. CNFR404 http code 404
        /// </summary>
        public const string CONFERENCE_NOT_FOUND = "CNFR404";
        /// <summary>
        /// 시작이 실패 하거나 미팅실패가 실패하였습니다. CNFR412 http code 412
        /// </summary>
        public const string CONFERENCE_STATUS_FAILED = "CNFR412";
        /// <summary>
        /// 허용하는 참여자를 초과하였습니다. PTCP429 http code 429
        /// </summary>
        public const string TOO_MANY_PARTICIPANTS = "PTCP429";

        /// <summary>
        /// 시스템 점검 중입니다. SYS409 http code 409
        /// </summary>
        public const string SYSTEM_IN_CHECK = "SYS409";
        /// <summary>
        /// 관리자 승인이 필요합니다. AP402 http code 402
        /// </summary>
        public const string APPROVAL_REQUIRED = "AP402";
        /// <summary>
        /// 접근 권한이 없습니다. PTCP403 http code 403
        /// </summary>
        public const string FORBIDDEN_PARTICIPANT = "PTCP403";

        /// <summary>
        /// 미팅 접근 권한이 없습니다. CNFR403  http code 403
        /// </summary>
        public const string FORBIDDEN_CONFERENCE = "CNFR403";


        /// <summary>
        /// 참여자가 중복 되었습니다. PTCP409 http code 409
        /// </summary>
        public const string DUPLICATED_PARTICIPANTS = "PTCP409";

        /// <summary>
        /// 승인 처리 대상자가 아닙니다. RES400 http code 400
        /// </summary>
        public const string APPROVAL_NEED_APPROVAL_USER = "RES400";

        /// <summary>
        /// 이미 등록된 코덱 예약미팅이 존재합니다. CNFR409 http code 409
        /// </summary>
        public const string EXISTING_CODEC_RESERVED_CONFERENCE = "CNFR409";

        /// <summary>
        /// 다른 사람 출석을 삭제할 수 없습니다.ATND402 http code 402
        /// </summary>
        public const string DELETE_OTHER_ATTENDANCE_REQUIRED = "ATND402";

        /// <summary>
        /// These one-letter question-type codes are unrelated to the result codes above. String
        /// equality is case-sensitive, so "s" does not match QUESTIONSINGLE.
        /// </summary>
        public const string QUESTIONSINGLE = "S";
        public const string QUESTIONWRITE = "A";
        public const string QUESTIONMULTI = "M";
    }
}

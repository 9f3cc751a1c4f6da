namespace Conference.Models {

/// <summary>
///Http메서드
///Http Method
///</summary>
public enum HttpMethod : int {
/// <summary>
/// Explicit values keep each number fixed if members are reordered.
/// </summary>
GET = 0,
POST = 1,
PUT = 2,
};
}

/*
 * Plain link record pairing a ClubID with a MemberID under its own ID, with table name, key and
 * column list; unlike the CupObject types, its setters raise no change notification and it has no
 * change list.
 */
using System.Collections.Generic;

namespace CupObjects;

public class ClubMember
{
    private int _ID;
    private int _ClubID;
    private int _MemberID;

    public static string TableName = "ClubMembers";
    public static string PrimaryKey = "ID";
    public static List<string> Columns = new()
    {
        "ID",
        "ClubID",
        "MemberID"
    };

    public ClubMember() {
    }
    public ClubMember(ClubMember o) {
        _ID = o._ID;
        _ClubID = o._ClubID;
        _MemberID = o._MemberID;
    }

    public int ID { get => _ID; set { _ID = value; } }
    public int ClubID { get => _ClubID; set { _ClubID = value; } }
    public int MemberID { get => _MemberID; set { _MemberID = value; } }
}

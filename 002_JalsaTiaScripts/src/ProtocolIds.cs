namespace JalsaTia.Scripts
{
    // Request and reply ids of the clinic server that the views name symbolically; the values
    // are those of the server's protocol (reply = request + 10000).

    public enum MainProtoType
    {
        Account = 10021,
        Record = 10561,
    }

    public enum AccountProtoSub
    {
        UserListReq = 20021,
    }

    public enum RecordProtoSub
    {
        RecordReturnVisitUpReq = 20561,
    }
}

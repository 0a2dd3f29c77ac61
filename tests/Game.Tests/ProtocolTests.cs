using System.IO;
using ProtoBuf;
using soccer;
using Xunit;

public class ProtocolTests
{
    static byte[] WriteReq(req message)
    {
        var stream = new MemoryStream();
        // Base128 with field number 0 writes a bare varint length before the body, with no field
        // header.
        new GameDTO().SerializeWithLengthPrefix(stream, message, typeof(req), PrefixStyle.Base128, 0);
        return stream.ToArray();
    }

    static req ReadReq(byte[] bytes)
    {
        return (req)new GameDTO().DeserializeWithLengthPrefix(new MemoryStream(bytes), null, typeof(req), PrefixStyle.Base128, 0);
    }

    [Fact]
    public void SessionStateTravelsInsideReqWithLengthPrefix()
    {
        var state = new session_state { current_game_state = session_state.current_game_state_enum.logged_in_has_team, daily_bonus_type = session_state.daily_bonus_enum.daily_bonus_1, user_id = "u-1", user_display_name = "Guest 1", user_coins = 1500, user_level = 3, authentication_token = "tok" };
        state.products.Add(new product_info { id = 7, quantity = 2 });
        state.products.Add(new product_info { id = 9, quantity = 1 });
        state.achievements.Add(4);
        var sent = new req { type = req.type_enum.session_state, session_state_data = state };

        var bytes = WriteReq(sent);
        var got = ReadReq(bytes);

        // The first byte equals the body length only while the body is under 128 bytes; a longer
        // body needs a two-byte varint prefix.
        Assert.Equal(bytes.Length - 1, bytes[0]);
        Assert.Equal(req.type_enum.session_state, got.type);
        Assert.Equal(session_state.current_game_state_enum.logged_in_has_team, got.session_state_data.current_game_state);
        Assert.Equal("u-1", got.session_state_data.user_id);
        Assert.Equal("Guest 1", got.session_state_data.user_display_name);
        Assert.Equal(1500UL, got.session_state_data.user_coins);
        Assert.Equal(3, got.session_state_data.user_level);
        Assert.Equal("tok", got.session_state_data.authentication_token);
        Assert.Equal(new[] { 7, 9 }, got.session_state_data.products.ConvertAll(p => p.id));
        Assert.Equal(new[] { 2, 1 }, got.session_state_data.products.ConvertAll(p => p.quantity));
        Assert.Equal(new[] { 4 }, got.session_state_data.achievements);
    }

    [Fact]
    public void UnknownEnumWireNumberIsRejected()
    {
        // field 1 (type), varint 999: no req.type_enum member has that wire number
        var bytes = new byte[] { 3, 0x08, 0xE7, 0x07 };
        Assert.Throws<ProtoException>(() => ReadReq(bytes));
    }

    [Fact]
    public void UnknownFieldSurvivesReadAndWrite()
    {
        // type = ping (3), then field 500 as varint 42, which req has no member for
        var bytes = new byte[] { 5, 0x08, 0x03, 0xA0, 0x1F, 0x2A };

        var got = ReadReq(bytes);
        var again = WriteReq(got);

        Assert.Equal(req.type_enum.ping, got.type);
        Assert.Equal(42, Extensible.GetValue<int>(got, 500));
        // Byte equality holds because the unknown field is written back after the known type
        // field, in its original encoding.
        Assert.Equal(bytes, again);
    }
}

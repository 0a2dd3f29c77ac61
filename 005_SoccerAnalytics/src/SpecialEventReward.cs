/// <summary>
/// One reward of a prize stage: coins and cash by quantity, extra items by product id.
/// </summary>
public class SpecialEventReward
{
    public enum Type
    {
        Coins,
        Cash,
        ExtraItem
    }

    public Type type;
    public string infoTextId;
    public int quantity;
    public int id;

    public SpecialEventReward(Type type, string infoTextId, int quantity = 1, int id = 0)
    {
        this.type = type;
        this.infoTextId = infoTextId;
        this.quantity = quantity;
        this.id = id;
    }

    public override string ToString()
    {
        return "type:" + type + " infoTextId:" + infoTextId + " quantity:" + quantity + " id:" + id;
    }
}

/// <summary>
/// Told when the store has answered with the products' prices, so shown prices can be refreshed.
/// </summary>
public interface SoccerInAppsPricesRefreshListener
{
    void RefreshPrices();
}

using Mit_PromotionSystem;
using Mit_PromotionSystem.Components;

/// <summary>
/// One promotion system with the game's delegates. The "Pom" system keeps the data prefabs of its
/// promos for the shop's POM section; every other system builds badges and popups.
/// </summary>
public class SoccerPromoSystemContainer : PromoSystemContainer
{
	public SoccerPromoSystemContainer(RawConfigurationData configuration, PromoSystemManager manager, PromoBundlesDownloader bundlesDownloader)
		: base(configuration, manager, bundlesDownloader)
	{
	}

	protected override PromoActionDelegate CreateActionDelegate()
	{
		return new SoccerPromoActionDelegate(PromoSystemId);
	}

	protected override PromoDataAccess CreateDataAccess(PromoAbTestData abTestData)
	{
		SoccerPromoDataAccessDelegate dataAccess = new SoccerPromoDataAccessDelegate();
		dataAccess.SetAbTestData(abTestData);
		return dataAccess;
	}

	protected override PromoPersistenceDelegate CreatePersistenceDelegate()
	{
		return new SoccerPromoPersistenceDelegate(PromoSystemId);
	}

	protected override PromoBundlesInstantiation CreateBundlesInstantiation()
	{
		if (SoccerPom.IsPomPromo(PromoSystemId))
		{
			SoccerPromoBundlesInstantiation_Pom pomBundlesInstantiation = new SoccerPromoBundlesInstantiation_Pom(PromoSystemId);
			SoccerPromotions.Instance.SetPomBundlesInstantiation(pomBundlesInstantiation);
			return pomBundlesInstantiation;
		}
		return new SoccerPromoBundlesInstantiation_Promotions(PromoSystemId);
	}
}

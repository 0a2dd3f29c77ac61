/*
 * Keeps four flags per promo id, replaced as a whole by Setup, and answers lookups with fixed
 * defaults for ids it doesn't know: unknown promos count as having a bubble and blocking tier
 * promos, but as neither timeframe nor pom promos.
 */
using UnityEngine;
using System.Collections.Generic;
using DALTETEC.JSON;

public class PromoExtraData 
{
	Dictionary<string, PromoExtraData.Info> infoByPromoId = new Dictionary<string, PromoExtraData.Info>();
	
	public PromoExtraData ()
	{
	}

	public struct Info
	{
		public bool hasBubble;
		public bool blocksTierPromo;
		public bool isTimeframePromo;
		public bool isPomPromo;

		public Info(bool hasBubble, bool blocksTierPromo, bool isTimeframePromo, bool isPomPromo)
		{
			this.hasBubble = hasBubble;
			this.blocksTierPromo = blocksTierPromo;
			this.isTimeframePromo = isTimeframePromo;
			this.isPomPromo = isPomPromo;
		}
	}
	
	public void Setup(Dictionary<string, PromoExtraData.Info> data)
	{
		// A null argument returns before Clear, so the previously loaded flags stay in place.
		if (data == null)
		{
			return;
		}
		
		infoByPromoId.Clear();
		// The copy constructor takes the entries into a new dictionary, so later edits to the
		// caller's dictionary don't change these lookups.
		infoByPromoId = new Dictionary<string, PromoExtraData.Info>(data);
	}
	
	public bool PromoHasBubble(string promoId)
	{
		if (infoByPromoId.ContainsKey(promoId))
		{
			return infoByPromoId[promoId].hasBubble;
		}
		// An id missing from the data gets true here, the same default as PromoBlocksTierPromo.
		return true;
	}
	
	public bool PromoBlocksTierPromo(string promoId)
	{
		if (infoByPromoId.ContainsKey(promoId))
		{
			return infoByPromoId[promoId].blocksTierPromo;
		}
		return true;
	}
	
	public bool IsTimeframePromo(string promoId)
	{
		if (infoByPromoId.ContainsKey(promoId))
		{
			return infoByPromoId[promoId].isTimeframePromo;
		}
		// Unlike the first two lookups, an unknown id yields false here and in IsPomPromo.
		return false;
	}
	
	public bool IsPomPromo(string promoId)
	{
		if (infoByPromoId.ContainsKey(promoId))
		{
			return infoByPromoId[promoId].isPomPromo;
		}
		
		return false;
	}
}

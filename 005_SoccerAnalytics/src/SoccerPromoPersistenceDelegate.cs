/*
 * Stores a promotion system's saved state and its pending popup actions in the shared
 * PersistentData store. The state string is kept under a key made from the system id, while the
 * ids of pending actions are kept as one comma-joined list under a single key that does not
 * include the system id. Each action's fields are kept under their own keys, prefixed by that
 * action's id. PersistAction and EraseAction first update the id list, then write or delete the
 * action's field keys, then call Save. RetrieveActions reads the list and rebuilds one action per
 * id from those field keys.
 */
using System;
using System.Collections.Generic;
using Mit_PromotionSystem.Components;
using Mit_PromotionSystem.FoundationData;
using DALTETEC.Core;

public class SoccerPromoPersistenceDelegate : PromoPersistenceDelegate
{
    /// <summary>
    /// Prefix for the state key, which becomes this prefix followed by the promo system id.
    /// </summary>
    private const string key_mc_promo_persistent_data = "mcppd_";
    /// <summary>
    /// Key of the comma-joined list of pending action ids. The same key is used whatever the
    /// promoSystemId.
    /// </summary>
    private const string key_pending_productids_csv = "ppidscsv";

    private string promoSystemId;

    public SoccerPromoPersistenceDelegate(string promoSystemId)
    {
        this.promoSystemId = promoSystemId;
    }

    public override void PersistState(string stateStr)
    { 
        // The state is written and saved right away, so a later RetrieveSavedState returns it.
        PersistentData.Implementation.SetString(GetPromoDataKey(promoSystemId), stateStr);
        PersistentData.Implementation.Save();
    }

    public override string RetrieveSavedState()
    {
        // Returns an empty string when nothing has been saved for this system id.
        return PersistentData.Implementation.GetString(GetPromoDataKey(promoSystemId), string.Empty);
    }

	public override void PersistAction(PromoDefinition.PopupAction promoAction)
	{
        // pending purchases
        List<string> pendingProductIds = ParseCsvString(PersistentData.Implementation.GetString(key_pending_productids_csv, string.Empty));
        // The id is added to the list only once, so persisting the same action twice keeps one
        // entry. Its field keys are still rewritten below, so the last call's values win.
        if (!pendingProductIds.Contains(promoAction.Id))
        {
            pendingProductIds.Add(promoAction.Id);
            PersistentData.Implementation.SetString(key_pending_productids_csv, BuildCsvString(pendingProductIds));
        }

        // purchase info
        SaveAction(promoAction);

        // Save
        PersistentData.Implementation.Save();
	}

    public override List<PromoDefinition.PopupAction> RetrieveActions()
    {
        // Order follows the stored id list, which is the order in which the actions were first
        // persisted.
        List<string> pendingProductIds = ParseCsvString(PersistentData.Implementation.GetString(key_pending_productids_csv, string.Empty));
        List<PromoDefinition.PopupAction> pendingActions = new List<PromoDefinition.PopupAction>();
        foreach (string productId in pendingProductIds)
        {
            // LoadAction reads whatever keys exist for the id. Keys that are missing come back as
            // empty strings.
            PromoDefinition.PopupAction action = LoadAction(productId);
            if (action != null) pendingActions.Add(action);
        }
        return pendingActions;
    }

	public override void EraseAction(PromoDefinition.PopupAction action)
	{
        // pending purchases
        List<string> pendingProductIds = ParseCsvString(PersistentData.Implementation.GetString(key_pending_productids_csv, string.Empty));
        // The field keys are deleted below even when the id was not in the list.
        if (pendingProductIds.Contains(action.Id))
        {
            pendingProductIds.Remove(action.Id);
            PersistentData.Implementation.SetString(key_pending_productids_csv, BuildCsvString(pendingProductIds));
        }

        // pending purchase info
        DeleteSavedAction(action);

        PersistentData.Implementation.Save();
    }

    private string GetPromoDataKey(string promoSystemId)
    {
        return key_mc_promo_persistent_data + promoSystemId;
    }

    /// <summary>
    /// Null or empty input gives an empty list rather than a list holding one empty string.
    /// Otherwise the string is split on commas, so "a,b" gives ["a","b"]. A value that contains a
    /// comma would come back as two values.
    /// </summary>
    private static List<string> ParseCsvString(string csvString)
    {
        if (string.IsNullOrEmpty(csvString)) return new List<string>();
        return new List<string>(csvString.Split(','));
    }

    /// <summary>
    /// Joins the ids with commas, for example "a" and "b" give "a,b,", and TrimEnd then gives
    /// "a,b". A null list gives an empty string.
    /// </summary>
    private static string BuildActionIdsCSV(List<PromoDefinition.PopupAction> actions)
    {
        if (actions == null) return string.Empty;
        string actionIdsCSVString = string.Empty;
        foreach (var action in actions)
        {
            actionIdsCSVString += action.Id + ",";
        }
        return actionIdsCSVString.TrimEnd(',');
    }

    private static string BuildCsvString(List<string> values)
    {
        string csv = string.Empty;
        foreach (string value in values)
        {
            csv += value + ",";
        }
        // TrimEnd removes every trailing comma, so trailing empty values are lost: ["a",""] gives
        // "a," and then "a".
        return csv.TrimEnd(',');
    }

    private const string key_action_PrefixHeader = "pa_";
    private const string key_action_promoId = "_apid_";
    private const string key_action_type = "_at_";
    private const string key_action_parameter = "_ap_";
    private const string key_action_successEvents = "_ase_";
    private const string key_action_failureEvents = "_afe_";

    /// <summary>
    /// Rebuilds an action from its stored fields. The getters are closures over the values read
    /// here, so they return this snapshot and not later stored values.
    /// </summary>
    private static PromoDefinition.PopupAction LoadAction(string actionId)
    {
        string key_prefix = key_action_PrefixHeader + actionId;
        IPersistentData persistence = PersistentData.Implementation;

        string promoId = persistence.GetString(key_prefix + key_action_promoId, string.Empty);
        string type = persistence.GetString(key_prefix + key_action_type, string.Empty);
        string parameter = persistence.GetString(key_prefix + key_action_parameter, string.Empty);
        List<string> successEvents = ParseCsvString(persistence.GetString(key_prefix + key_action_successEvents, string.Empty));
        List<string> failureEvents = ParseCsvString(persistence.GetString(key_prefix + key_action_failureEvents, string.Empty));

        PromoDefinition.PopupAction action = new PromoDefinition.PopupAction(promoId, actionId,
            delegate { return type; },
            delegate { return parameter; });
        action.SetSuccessEventsGetter(delegate { return successEvents; });
        action.SetFailureEventsGetter(delegate { return failureEvents; });
        return action;
    }

    private static void SaveAction(PromoDefinition.PopupAction action)
    {
        // Each field key is "pa_" plus the id plus a field suffix. For an id "x", the type is
        // stored at "pa_x_at_".
        string key_prefix = key_action_PrefixHeader + action.Id;
        IPersistentData persistence = PersistentData.Implementation;
        persistence.SetString(key_prefix + key_action_promoId, action.PromoId);
        persistence.SetString(key_prefix + key_action_type, action.Type);
        persistence.SetString(key_prefix + key_action_parameter, action.Parameter);
        persistence.SetString(key_prefix + key_action_successEvents, BuildCsvString(action.SuccessEvents));
        persistence.SetString(key_prefix + key_action_failureEvents, BuildCsvString(action.FailureEvents));
    }

    /// <summary>
    /// Deletes the same five keys that SaveAction writes. The id list is left alone here, because
    /// EraseAction updates it.
    /// </summary>
    private static void DeleteSavedAction(PromoDefinition.PopupAction action)
    {
        string key_prefix = key_action_PrefixHeader + action.Id;
        IPersistentData persistence = PersistentData.Implementation;
        persistence.DeleteKey(key_prefix + key_action_promoId);
        persistence.DeleteKey(key_prefix + key_action_type);
        persistence.DeleteKey(key_prefix + key_action_parameter);
        persistence.DeleteKey(key_prefix + key_action_successEvents);
        persistence.DeleteKey(key_prefix + key_action_failureEvents);
    }

    #region Debugging

    /// <summary>
    /// Wipes the state key and every pending action. Each EraseAction call also saves, and the list
    /// key is then deleted outright before the final save.
    /// </summary>
    protected override void ClearAll()
    {
        // Remove saved state
        PersistentData.Implementation.DeleteKey(GetPromoDataKey(promoSystemId));

        // Remove saved actions
        List<PromoDefinition.PopupAction> storedActions = RetrieveActions();
        foreach (var action in storedActions)
        {
            EraseAction(action);
        }

        // Remove pending IAPs
        PersistentData.Implementation.DeleteKey(key_pending_productids_csv);

        // Save
        PersistentData.Implementation.Save();
    }

    #endregion
}

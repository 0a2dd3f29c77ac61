// Stand-in for the game's server: the player's outfit and ball (equipped_items), ball and skill upgrades (purchase_other_request) and user info, from the user's state and the game's configuration.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DALTETEC.Core;
using soccer;

public partial class GameServer
{
	// The slots a player dresses: the ball, then the striker and goalkeeper of each gender.
	private static readonly int[] CustomizationSlots = { 1, 2, 3, 4, 5 };

	private static readonly Dictionary<int, BallJsonData> balls = Configuration.Root["balls"].ToObject<Dictionary<int, BallJsonData>>();
	private static readonly List<Soccer.SkillData> skills = Configuration.Root["skills"].ToObject<List<Soccer.SkillData>>();
	private static readonly List<CharacterCustomizationJsonData> items = Configuration.Root["customizationItems"].ToObject<List<CharacterCustomizationJsonData>>();

	// A new player owns its skills at level 1, and the first ball, which it starts with, at level 1 with its one card.
	public static void GiveStartingProducts(User user)
	{
		foreach (Soccer.SkillData skill in skills)
			user.Products[skill.ID] = 1;
		BallJsonData ball = balls[balls.Keys.Min()];
		user.Products[ball.id] = 1;
		user.Products[ball.QuantityId] = 1;
	}

	// The outfit of each slot; a user who has none yet gets empty slots, which the client fills on its first login.
	private static void AddCustomization(session_state state, User user)
	{
		state.is_first_login_ever = user.EquippedItems.Count == 0;
		state.equipment_selected_slots = user.SelectedSlots;
		foreach (int slot in CustomizationSlots)
		{
			string equipped;
			user.EquippedItems.TryGetValue(slot, out equipped);
			state.equipped_items.Add(new customization_info { slot_id = slot, equipped_items = equipped ?? "" });
			if (user.BackWriting.TryGetValue(slot, out equipped))
				state.back_writing.Add(new customization_info { slot_id = slot, equipped_items = equipped });
		}
	}

	// Each slot's update is kept when the user may wear all it holds; the others keep what they had.
	private void HandleEquippedItems(Session session, req request)
	{
		User user = session.User;
		lock (user)
		{
			foreach (equipment_update update in request.equipment_update_data)
			{
				List<int> ids = (update.equipped_items_data ?? "").GetIntsFromCSV(',');
				if (!CustomizationSlots.Contains(update.equipped_items_slot) || !ids.All(id => MayWear(user, update.equipped_items_slot, id)))
					continue;
				user.EquippedItems[update.equipped_items_slot] = update.equipped_items_data;
				if (update.equipped_backwriting_data != null)
					user.BackWriting[update.equipped_items_slot] = update.equipped_backwriting_data;
			}
			if (!string.IsNullOrEmpty(request.equipment_selected_slots))
				user.SelectedSlots = request.equipment_selected_slots;
		}
	}

	// A ball when it is unlocked: owned, or the user's level reaches its tier; an item when it is owned, by default or as a product.
	private static bool MayWear(User user, int slot, int id)
	{
		BallJsonData ball;
		if (slot == (int)PlayerCustomizationDataHolder.DataType.BALL)
			return balls.TryGetValue(id, out ball) && (ProductQuantity(user, id) > 0 || user.Level >= ball.MinTier);
		CharacterCustomizationJsonData item = items.Find(i => i.id == id);
		return item != null && (item.ownedByDefault || ProductQuantity(user, id) > 0);
	}

	private static int ProductQuantity(User user, int id)
	{
		int quantity;
		return user.Products.TryGetValue(id, out quantity) ? quantity : 0;
	}

	// An upgrade of the owned ball or skill named by additional_data, charged at its current level's price;
	// the answer names the ball or skill, and the new level and balance follow as user_info_update.
	private void HandlePurchaseOther(Session session, req request)
	{
		purchase_other purchase = request.purchase_other_request_data;
		string itemId = purchase.additional_data.Count > 0 ? purchase.additional_data[0] : "";
		var result = new purchase_other_result { purchase_id = itemId, result = purchase_other_result.result_enum.INVALID_ID };
		var updates = new List<user_info_update>();
		User user = session.User;
		lock (user)
		{
			int id;
			int.TryParse(itemId, out id);
			int level = ProductQuantity(user, id);
			BallJsonData ball;
			Soccer.SkillData skill = skills.Find(s => s.ID == id);
			int[] costs = null;
			string currency = null;
			if (balls.TryGetValue(id, out ball) && purchase.id == ball.UpgradePurchaseId.ToString() && new BallObj(ball, level, ProductQuantity(user, ball.QuantityId)).CanLevelUp())
			{
				costs = ball.UpgradeCosts;
				currency = ball.UpgradeCurrency;
			}
			else if (skill != null && purchase.id == skill.UpgradePurchaseId.ToString() && level > 0 && level < skill.MaxLevel)
			{
				costs = skill.UpgradeCosts;
				currency = skill.UpgradeCurrency;
			}
			if (costs != null)
			{
				ulong cost = (ulong)costs[level - 1];
				bool cash = currency == "cash";
				if ((cash ? user.Bucks : user.Coins) < cost)
				{
					result.result = purchase_other_result.result_enum.NOT_ENOUGH_MONEY;
				}
				else
				{
					if (cash)
						user.Bucks -= cost;
					else
						user.Coins -= cost;
					user.Products[id] = level + 1;
					result.result = purchase_other_result.result_enum.SUCCESS;
					updates.Add(new user_info_update { type = cash ? user_info_update.type_enum.HARD_CURRENCY : user_info_update.type_enum.SOFT_CURRENCY, final_amount = (int)(cash ? user.Bucks : user.Coins) });
					updates.Add(new user_info_update { type = user_info_update.type_enum.PRODUCT, product_id = id, final_amount = level + 1 });
				}
			}
		}
		Send(session, new req { type = req.type_enum.purchase_other_response, purchase_other_response_data = result });
		foreach (user_info_update update in updates)
			Send(session, new req { type = req.type_enum.user_info_update, user_info_update_data = update });
	}

	// The profile of a user the server knows; an unknown id gets no user data.
	private void HandleUserInfo(Session session, req request)
	{
		User user = users.FindById(request.user_info_request_data);
		var result = new user_info_result { result = user_info_result.result_enum.success };
		if (user != null)
			result.user_data = new user_data { user_id = user.Id, display_name = user.DisplayName, level = user.Level, xp = user.Xp };
		Send(session, new req { type = req.type_enum.user_info_response, user_info_response_data = result });
	}
}

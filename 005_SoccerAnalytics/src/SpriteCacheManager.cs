using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class SpriteCacheManager : MonoBehaviour
{
	public static SpriteCacheManager Instance;

	public static string PERMANENT_CATEGORY = "p";
	public static string TEMPORARY_CATEGORY = "t";

	private struct RequestData
	{
    public Action<Sprite, string> OnReceivedCallback;
    public Action<string> OnFailedCallback;
	}

	public class SpritesCacheController
	{
		/// <summary>
		/// Zero or below means unbounded: nothing is evicted and the LRU order is not maintained.
		/// </summary>
		int SPRITES_CACHE_SIZE;

    Dictionary<string, Sprite> cachedSpritesById;
    Queue<string> lruSpriteIds;
		
		/// <summary>
		/// Pending callbacks per sprite id, so concurrent requests for one id share a single
		/// download.
		/// </summary>
		private Dictionary<string, List<RequestData>> RequestQueue;
		public SpritesCacheController(int cacheSize)
		{
			SPRITES_CACHE_SIZE = cacheSize;
			cachedSpritesById = new Dictionary<string, Sprite>();
			lruSpriteIds = new Queue<string>();
			RequestQueue = new Dictionary<string, List<RequestData>>();
		}

		public int CacheSize
		{
			get { return SPRITES_CACHE_SIZE; }
			set { SPRITES_CACHE_SIZE = value; }
		}

		public void ClearCache()
		{
			lruSpriteIds.Clear();
			cachedSpritesById.Clear();
			RequestQueue.Clear();
		}

		/// <summary>
		/// Returns the sprite at once when cached (after calling the callback); otherwise returns
		/// null and the callbacks fire later.
		/// </summary>
		public Sprite GetSpriteFromCache(string spriteId, int _textureSize, Action<Sprite, string> OnReceivedCallback, Action<string> OnFailedCallback)
		{
			if (SpriteIsCached(spriteId))
			{
				if (SPRITES_CACHE_SIZE > 0) 
				{
					PromoteCachedSpriteToLastUsed(spriteId);
				}
				Sprite cachedSprite = cachedSpritesById[spriteId];
				OnReceivedCallback(cachedSprite, spriteId);
				return cachedSprite;
			}
			else
			{
				RequestData requestData;
				requestData = new RequestData();
				requestData.OnReceivedCallback = OnReceivedCallback;
				requestData.OnFailedCallback = OnFailedCallback;

				// A download for this id is already in flight, so only the callbacks are queued.
				if (RequestQueue.ContainsKey(spriteId))
				{
					RequestQueue[spriteId].Add(requestData);
				}
				else
				{
					var requestList = new List<RequestData>();
					requestList.Add(requestData);
					RequestQueue.Add(spriteId, requestList);

					ServerConnection.Instance.RequestImage(spriteId, _textureSize,
						(Texture2D t, string p) =>
						{							
							// Textures of 8x8 or smaller count as failures and are never cached.
							if (t == null || (t != null && t.width <= 8 && t.height <= 8))
							{
								OnFailure(p);
							}
							else
							{
								// Pivot at the centre, rect covering the full texture.
								var sp = Sprite.Create(
								  t, new Rect(0.0f, 0.0f, (float)t.width, (float)t.height), new Vector2(0.5f, 0.5f));

								// Cached before the callbacks run, so a callback that asks again
								// gets a cache hit.
								CacheSprite(p, sp);

								OnSuccess(p, sp);
							}
						}, 
						(string s) =>
						{
					    	OnFailure(s);
						});
				}
			}
			return null;
		}

		public bool SpriteIsCached(string spriteId)
		{
			return cachedSpritesById.ContainsKey(spriteId);
		}

		/// <summary>
		/// Each waiting callback fires once, then the entry is dropped so a later request downloads
		/// again.
		/// </summary>
		private void OnSuccess(string requestedUrl, Sprite sprite)
		{
			if (RequestQueue.ContainsKey(requestedUrl))
			{
				List<RequestData> requestHandlers = RequestQueue[requestedUrl];
				int requestHandlersSize = requestHandlers.Count;
				for (int i = 0; i < requestHandlersSize;++i)
				{
					requestHandlers[i].OnReceivedCallback(sprite, requestedUrl);
				}
				RequestQueue.Remove(requestedUrl);
			}	
		}

		private void OnFailure(string requestedUrl)
		{
			if (RequestQueue.ContainsKey(requestedUrl))
			{
				List<RequestData> requestHandlers = RequestQueue[requestedUrl];
				int requestHandlersSize = requestHandlers.Count;
				for (int i = 0; i < requestHandlersSize;++i)
				{
					requestHandlers[i].OnFailedCallback(requestedUrl);
				}
				RequestQueue.Remove(requestedUrl);
			}
		}

    private void CacheSprite(string spriteId, Sprite sprite)
    {
         //We don't cache the same sprite twice
        if (SpriteIsCached(spriteId)) 
            return;

        // Evicts the oldest queued id once full; with size 25 and 25 entries, the front id goes
        // before the new one is added.
        if (cachedSpritesById.Count >= SPRITES_CACHE_SIZE && SPRITES_CACHE_SIZE > 0) 
        {
            string entryTakenOut = lruSpriteIds.Dequeue();
           
            Sprite takenOutSprite = null;
            if(cachedSpritesById.ContainsKey(entryTakenOut))
            {
              takenOutSprite = cachedSpritesById[entryTakenOut];
              cachedSpritesById.Remove(entryTakenOut);
            }
            if(takenOutSprite != null)
            {
              // The evicted sprite is destroyed, so callers must not keep using a sprite after it
              // may have been evicted.
              DestroyImmediate(takenOutSprite, true);
              takenOutSprite = null;
            }
        }
        
        cachedSpritesById.Add(spriteId, sprite);
        lruSpriteIds.Enqueue(spriteId);
    }

    /// <summary>
    /// Rebuilds the queue with the id moved to the back; for [a,b,c] and a, the result is [b,c,a].
    /// </summary>
    private void PromoteCachedSpriteToLastUsed(string spriteId)
    {
      string[] lruKeySequence = lruSpriteIds.ToArray();
      int existingElementIndex = Array.IndexOf(lruKeySequence, spriteId);
      int lastElementIndex = (lruKeySequence.Length - 1);

      //The key doesn't exist in the queue or it's already at the end of the queue
      //(we don't want to swap the last element with itself)
      if (existingElementIndex >= 0 && lastElementIndex > 0)
      {
        int copyIndex = existingElementIndex;
        while (copyIndex < lastElementIndex)
        {
          lruKeySequence[copyIndex] = lruKeySequence[copyIndex + 1];
          copyIndex++;
        }
        lruKeySequence[copyIndex] = spriteId;
      }
      lruSpriteIds = new Queue<string>(lruKeySequence);
    }  
  }

  private float lastLowMemoryHandling;

	private Dictionary <string, SpritesCacheController> spritesCacheControllerDictionary;

	public Sprite GetSpriteFromCache(string spriteId, string catecory, int textureSize, Action<Sprite, string> OnReceivedCallback, Action<string> OnFailedCallback)
	{
		// Throws for any category other than PERMANENT_CATEGORY or TEMPORARY_CATEGORY.
		return spritesCacheControllerDictionary[catecory].GetSpriteFromCache(spriteId, textureSize, OnReceivedCallback, OnFailedCallback);  
	}

	public void ClearCache(string category)
	{
    spritesCacheControllerDictionary[category].ClearCache();
	}

	public bool SpriteIsCached(string spriteId, string catecory)
	{
		return spritesCacheControllerDictionary[catecory].SpriteIsCached(spriteId);
	}

	public int GetCacheSize(string catecory)
	{
		return spritesCacheControllerDictionary[catecory].CacheSize;
	}

	public void SetCacheSize(string catecory, int newSize)
	{
		spritesCacheControllerDictionary[catecory].CacheSize = newSize;
	}

  /// <summary>
  /// Permanent cache is unbounded (-1) except on low-RAM devices (25); the temporary one holds 60,
  /// or 10 on low RAM.
  /// </summary>
  void Awake()
  {
    Instance = this;

    spritesCacheControllerDictionary = new Dictionary <string, SpritesCacheController>();

    // we wanna reduce size of permanent cache for low ram devices
    spritesCacheControllerDictionary.Add(PERMANENT_CATEGORY, new SpritesCacheController(
      MemoryInfo.GetDeviceRamCategory() == MemoryInfo.DeviceRamCategory.LowRam ? 25 : -1));

    // we wanna reduce memory usage on low ram devices by reducing cache size temporary textures to load faster for new screens
    spritesCacheControllerDictionary.Add(TEMPORARY_CATEGORY, new SpritesCacheController(
      MemoryInfo.GetDeviceRamCategory() == MemoryInfo.DeviceRamCategory.LowRam ? 10 : 60));

    // Starts the throttle window at startup, so a warning within the first 5 seconds is ignored.
    lastLowMemoryHandling = Time.realtimeSinceStartup;
    
    Application.lowMemory += ApplicationOnLowMemory;
  }

  public void ApplicationOnLowMemory()
  {
    // low memory warning comes in very regular intervals
    // because of that at each low memory warning after sprite cache clearing we call unloading assets in memory
    // but this destroying is only save for asset references without keeping them in cache so below we clear all assets that can be destroyed
    // we make this destroying for permanent and temporary type of assets
    // but we do not destroy any assets from reward page because it should be unloaded separately when its not used anymore (not displayed)
    // but if we wanna reduce high memory usage we may reduce size of permanent and temporary sprite cache in sprites cache manager separately

    // we wanna make it only time for some seconds to not destroy assets in effects of continous cache clearing and ressources unloading
    if(Time.realtimeSinceStartup - lastLowMemoryHandling < 5)
      return;
    else
      lastLowMemoryHandling = Time.realtimeSinceStartup;

    // clear cache
    ClearCache(PERMANENT_CATEGORY);
    // Clearing also drops pending request callbacks, so downloads still in flight will not report
    // back.
    ClearCache(TEMPORARY_CATEGORY);

    // unload assets in memory
    Manager<ResourcesUnloaderManager>.Get().RequestUnloadUnusedAssetsNow(true);
  }

}

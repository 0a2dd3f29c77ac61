using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DatabaseTests : EngineTest
{
    /// <summary>
    /// Never registered with the handler, so looking it up throws.
    /// </summary>
    class OtherDatabase : Database<Texture2D> { }

    [Fact]
    public void HandlerFindsSpritesByNameAfterStart()
    {
        var sprites = ScriptableObject.CreateInstance<SpriteDatabase>();
        var ball = new Sprite { name = "ball" };
        var boot = new Sprite { name = "boot" };
        SetSerialized(sprites, "resources", new List<Sprite> { ball, boot });
        var handler = EngineHost.LoadSceneObject("Databases", typeof(DatabaseHandler)).GetComponent<DatabaseHandler>();
        SetSerialized(handler, "databases", new List<ScriptableObject> { sprites });

        // One frame lets the handler start and index its databases. The lookups below depend on
        // that.
        EngineHost.Step(0.02f);

        var database = DatabaseHandler.GetDatabaseOfType<SpriteDatabase>();
        Assert.Same(boot, database.Get<Sprite>("boot"));
        Assert.Same(ball, database.Get<Sprite>("ball"));
        Assert.Null(database.Get<Sprite>("missing"));
        Assert.Equal(2, DatabaseHandler.GetAllResourcesOfType<Sprite>().Count);
        Assert.Throws<UnityException>(() => DatabaseHandler.GetDatabaseOfType<OtherDatabase>());
    }
}

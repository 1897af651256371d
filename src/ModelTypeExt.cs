/*
 * Finds the Transform to treat as a model's body by following a fixed chain of child names chosen
 * by ModelType; a null model or a type without a case gives null.
 */
using UnityEngine;

public static class ModelTypeExt
{
	public static Transform GetBody( this ModelType modelType, GameObject model )
	{
		if ( model != null )
		{
		    switch ( modelType )
		    {
		    case ModelType.Penguin:
		    case ModelType.Ghost:
		    case ModelType.Rock:
		        // Each chained FindChild assumes the first child exists; if "Armature" is missing,
		        // FindChild returns null and the second call throws NullReferenceException.
		        return model.transform.FindChild( "Armature" ).FindChild( "body" );
		    case ModelType.Seal:
		    	return model.transform.FindChild( "Circle" );
		    case ModelType.Turtle:
		    case ModelType.Mammoth:
		        return model.transform.FindChild( "Circle_001" );
		    case ModelType.Eskimo:
		    case ModelType.Pirate:
		    case ModelType.Wolf:
		    case ModelType.Zombie:
		    case ModelType.WhiteBear:
		        return model.transform.FindChild( "Cylinder_001" );
		    case ModelType.Jellyfish:
		    case ModelType.HermitCrab:
		        return model.transform.FindChild( "Armature" ).FindChild( "neck" );
		    case ModelType.Squid:
		        return model.transform.FindChild( "Armature" ).FindChild( "body2" );

		    // These types use the model's root transform itself instead of a child.
		    case ModelType.InBoxWing:
		    case ModelType.Ice:
		        return model.transform;

		    case ModelType.Bat:
		        return model.transform.FindChild( "Circle_001" );

		    case ModelType.Bomber:
		    case ModelType.Mine:
		    case ModelType.Drill:
		    case ModelType.Hammer:
		    case ModelType.Glove:
		    case ModelType.SuperIce:
		    case ModelType.SuperCannon:
		    case ModelType.SuperBat:
		    case ModelType.Drink:
		    case ModelType.Capsule:
		    case ModelType.Coin:
		        return model.transform.FindChild( "Armature" ).FindChild( "Bone" );

		    case ModelType.SuperWing:
		        return model.transform.FindChild( "Armature_001" ).FindChild( "kihon" );
		    }
		}

		// Reached for a null model and for any type without a case, such as Cannon, Tornado or
		// Fish.
		return null;
	}
}

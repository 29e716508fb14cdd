// Which cloth coefficient ClothEditorTools' load tools work on: maxDistance or collisionSphereDistance.
public enum collisionOrDistance { maxDistance, collisionSphereDistance }

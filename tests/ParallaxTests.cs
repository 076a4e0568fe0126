/*
 * Runs one CanvasParallax Update and checks the bamboo's vertical scroll. A rise of 2.5 at full
 * time scale gives velocity -250, a paused game gives 0, and a fall gives 0 while a position of 1
 * wraps to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ParallaxTests : SceneTest
{
    [Theory]
    [InlineData(2.5f, 1f, 0.5f, -250f, 0.5f)]
    [InlineData(2.5f, 0f, 0.5f, 0f, 0.5f)]
    [InlineData(-1f, 1f, 1f, 0f, 0f)]
    public void BambooScrollsAgainstTheRiseAndLoopsAtTheTop(float rise, float timeScale, float position, float velocity, float newPosition)
    {
        var background = Make("Background");
        var bamboo = background.AddComponent<ScrollRect>();
        var parallax = background.AddComponent<CanvasParallax>();
        parallax.bambooRect = bamboo;
        parallax.playerRigidBody = Make("Player").AddComponent<Rigidbody2D>();
        parallax.playerRigidBody.velocity = new Vector2(0, rise);
        // The bamboo starts at 9 so that a row expecting 0 shows that Update really wrote it.
        bamboo.velocity = new Vector2(0, 9);
        bamboo.verticalNormalizedPosition = position;
        Time.timeScale = timeScale;
        background.SendMessage("Update");
        Assert.Equal((velocity, newPosition), (bamboo.velocity.y, bamboo.verticalNormalizedPosition));
    }
}

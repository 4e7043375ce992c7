<?xml version="1.0" encoding="utf-8"?>
<!-- Report of a results file: per standard and clause, the settings and the result rows with their verdicts. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/Standards">
    <html>
      <body>
        <xsl:for-each select="Standard[TestItems/TestItem]">
          <h1><xsl:value-of select="@name"/></h1>
          <xsl:for-each select="TestItems/TestItem">
            <h2><xsl:value-of select="@name"/></h2>
            <xsl:for-each select="TestResult">
              <xsl:for-each select="Settings/Setting">
                <div><xsl:value-of select="@name"/>: <xsl:value-of select="."/></div>
              </xsl:for-each>
              <table border="1">
                <tr><xsl:for-each select="Columns/Column"><th><xsl:value-of select="@name"/></th></xsl:for-each></tr>
                <xsl:for-each select="Results/Result">
                  <tr><xsl:for-each select="@*"><td><xsl:value-of select="local-name()"/>: <xsl:value-of select="."/></td></xsl:for-each></tr>
                </xsl:for-each>
              </table>
            </xsl:for-each>
          </xsl:for-each>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
